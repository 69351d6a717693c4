namespace RaldaZa.QD2013.Model
{
    public partial class GcPropList
    {
        /// <summary>
        /// 各项的副本组成的新列表，属于 owner
        /// </summary>
        public GcPropList Copy(object owner)
        {
            var copy = new GcPropList(owner);
            foreach (GcProp prop in this)
                copy.Add((GcProp)prop.DeepClone());
            return copy;
        }
    }
}

namespace RaldaZa.QD2013.Model.组价
{
    /// <summary>
    /// 组价库中的一条清单组价：序号、清单名称、编辑信息（编码、备注、本地项目）、组价内容（JSON）
    /// </summary>
    public class QdxModel
    {
        public int Xh { get; set; }

        public string QDMC { get; set; }

        public QdxEditor Editor { get; set; } = new QdxEditor();

        public string GasJson { get; set; }

        public override string ToString()
        {
            return QDMC;
        }
    }

    public class QdxEditor
    {
        public string Db_Bm { get; set; }

        public string Bz { get; set; }

        public string LocalXm { get; set; }
    }
}

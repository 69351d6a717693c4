using System.Collections.Generic;
using RaldaZa.QD2013.Model;

namespace RaldaZa.ReadDataController
{
    /// <summary>The acceptance records kept for bill lists.</summary>
    public class TrackYangBsInfoController
    {
        public static TrackYangBsInfoController Instance { get; } = new TrackYangBsInfoController();

        private readonly Dictionary<XmList, object> records = new Dictionary<XmList, object>();

        /// <summary>The record kept for the list; null when it has none.</summary>
        public object GetYangBsByXm(XmList xms) => xms != null && records.TryGetValue(xms, out object record) ? record : null;
    }
}

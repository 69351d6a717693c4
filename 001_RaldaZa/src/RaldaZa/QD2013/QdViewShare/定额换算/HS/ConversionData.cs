/*
 * Holds one conversion entry as a mutable record: code, title, data source and conversion code
 * strings, several nullable flags, and an HLList of items. Nothing is computed or checked, so each
 * property returns exactly what was last assigned. The nullable flags can hold an unset state that
 * is distinct from true or false.
 */
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
    public class ConversionData
    {
        #region 字段
		private string code;
		private string title;
		private string dataSource;
		private string conversionCode;
		private bool? hasPrimaryData;
		private bool? hasSecondaryData;
		private bool? isEquipmentRequired;
		private bool? hasCountyData;
        /// <summary>
        /// Stays null until HlItems is assigned, because the class never creates a list itself.
        /// </summary>
        private HLList hlItems;

        #endregion

        #region 属性
        public string Code
        {
			get => code;
			set => code = value;
		}

		public string Title
        {
			get => title;
			set => title = value;
		}

		public string DataSource
        {
			get => dataSource;
			set => dataSource = value;
		}

		public string ConversionCode
        {
			get => conversionCode;
			set => conversionCode = value;
		}

		public bool? HasPrimaryData
        {
			get => hasPrimaryData;
			set => hasPrimaryData = value;
		}

		public bool? HasSecondaryData
        {
			get => hasSecondaryData;
			set => hasSecondaryData = value;
		}

		public bool? IsEquipmentRequired
        {
			get => isEquipmentRequired;
			set => isEquipmentRequired = value;
		}

		public bool? HasCountyData
        {
			get => hasCountyData;
			set => hasCountyData = value;
		}

		public HLList HlItems
        {
			get => hlItems;
			set => hlItems = value;
		}

		/// <summary>
		/// HasData through IsLaborRequired are auto-properties with hidden backing fields, unlike
		/// the properties above, which wrap the declared fields.
		/// </summary>
		public bool? HasData
        {
			get; set;
		}

		public string DataNote
        {
			get; set;
		}

		public bool? IsDeviceRequired
        {
			get; set;
		}

		public bool? IsLaborRequired
        {
			get; set;
		}

        #endregion
	}
}

/*
 * Holds two strings, Mc and Bl, behind plain get/set properties with no validation.
 */
namespace RaldaZa.QD2013.QDBusiness.exports
{
	internal class McBlItem
	{
		private string _mc;

		private string _bl;

		public string Mc
		{
			get
			{
				return _mc;
			}
			set
			{
				_mc = value;
			}
		}

		public string Bl
		{
			get
			{
				return _bl;
			}
			set
			{
				_bl = value;
			}
		}
	}
}

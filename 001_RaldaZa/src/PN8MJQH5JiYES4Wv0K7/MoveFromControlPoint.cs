namespace PN8MJQH5JiYES4Wv0K7
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Linq;
	using global::System.Text;
	using global::System.Threading.Tasks;
	using global::System.Windows.Forms;
	using global::System.IO;
	using global::System.Security.Cryptography;

	/// <summary>
	/// Plain holder with public fields only; it does no checking, so any argument, null included,
	/// is stored as given.
	/// </summary>
	internal class MoveFromControlPoint
	{
		/// <summary>
		/// Each argument maps to one field and nothing else is set; the object keeps references to
		/// them.
		/// </summary>
		public MoveFromControlPoint(object ins, yonfO1HlC1Y26gMrIS5.Y9EOSiHNT0tGwujbQky idelem, DDs8SYH14kCM0uixT8K.lAalOqH3MV5Idu7EInA rsa)
		{
			Instance = ins;
			IdElement = idelem;
			Rsa = rsa;
		}

		public yonfO1HlC1Y26gMrIS5.Y9EOSiHNT0tGwujbQky IdElement;

		public DDs8SYH14kCM0uixT8K.lAalOqH3MV5Idu7EInA Rsa;

		public object Instance;
	}
}

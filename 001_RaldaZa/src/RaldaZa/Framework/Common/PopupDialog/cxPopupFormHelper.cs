/*
 * Keeps at most one popup form of type T per helper and creates it on first access to PopupForm,
 * assigning the helper's owner field as its Owner. ShowWindow moves the popup and then shows it if
 * hidden. CloseWindow closes it and clears the field, so the next access builds a fresh instance.
 */
namespace RaldaZa.Framework.Common.PopupDialog
{
	using System.Windows.Forms;
	using System.Runtime.CompilerServices;
	
	
	/// <summary>
	/// 此类的功能是做为一个类库，方便外部读取和操作一个窗体
	/// </summary>
	public class cxPopupFormHelper<T> where T : cxBasePopupForm, new()
	{
		private T popupForm;
		
		private readonly System.Windows.Forms.Form owner;
		
		public T PopupForm
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				if (popupForm == null)
				{
					T form = new T();
					form.Owner = owner;
					popupForm = form;
				}
				return popupForm;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				popupForm = value;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowWindow(int left, int top)
		{
			// The position is set before the visibility check, so a popup that is already showing
			// is only moved.
			SetPosition(left, top);
			if (!PopupForm.Visible)
				PopupForm.Show();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void CloseWindow()
		{
			PopupForm.Close();
			PopupForm = default(T);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetPosition(int left, int top)
		{
			PopupForm.Left = left;
			PopupForm.Top = top;
		}
	}
}

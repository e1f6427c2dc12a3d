/*
 * Contract for a dialog that is shown with a dismissal callback, can be closed, and exposes a
 * cancel action.
 */
using System;

namespace Cyrodor.UI.Dialog
{
	public interface IDialog
	{
		Action OnCancel { get; }
		void Close();
		void Show(Action onDismissed);
		bool IsDismissible { get; }
	}
}

/*
 * Contract for a disposable object that shows dialogs and dismisses the current one or a given
 * one.
 */
using System;

namespace Cyrodor.UI.Dialog
{
	public interface IDialogPresenter : IDisposable
	{
		bool Dismiss(IDialog dialog);
		bool DismissCurrentDialog();
		void Show(IDialog dialog);
		bool IsPresentingDialog { get; }
	}
}

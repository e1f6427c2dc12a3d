/*
 * Exposes the native element of an assigned INativeProperty as whatever type the caller requests;
 * disposing clears that assignment.
 */
using System;

using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;

using Wellelor.Core.Page.Component;

using Android.Views;


namespace Wellelor.Android.viewcomponents
{
	public class SectionItemImp : ISectionItemPropertyImp
	{
		public INativeProperty Element { get; set; }

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public T GetNativeInterface<T>() where T : class
		{
			// A mismatched T throws InvalidCastException, and calling this after Dispose, or
			// before Element is set, throws NullReferenceException.
			return (T)(object)Element.NativeElement;
		}

		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				Element = null;
			}
		}
	}
}

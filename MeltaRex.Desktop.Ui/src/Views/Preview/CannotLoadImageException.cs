/*
 * Declares a parameterless exception type with no message or extra data.
 */
using System;

namespace MeltaRex.Desktop.Ui.Views.Preview
{
	class CannotLoadImageException : Exception
	{
		public CannotLoadImageException() {}
	}
}

/*
 * Carries one forecast outcome from ForecastIO to App: either a failure, with a message for the
 * screen and a technical one for the debug alert, or a loaded forecast. Each constructor fills
 * only its own fields and leaves the others null.
 */
using System;
using ForecastIOPortable.Models;

namespace Melbevex
{
	public class ForecastEventArgs : EventArgs
    {
		private string errorString;

		private string originalErrorString;

		private Forecast forecast;

		public ForecastEventArgs(String _errorString, String _originalErrorString)
        {
            errorString = _errorString;

			originalErrorString = _originalErrorString;
        }

		public ForecastEventArgs(Forecast _forecast)
		{
			forecast = _forecast;
		}

		public string ErrorString
        {
			get { return errorString; }
        }

		public string OriginalErrorString
		{
			get { return originalErrorString; }
		}

		public Forecast Forecast
		{
			get { return forecast; }
		}

    }
}

/*
 * Carries one location outcome: either a failure, with a screen message and a technical message,
 * or the GPS instance whose Lat and Lon a handler reads. Each constructor fills only its own
 * fields.
 */
using System;

namespace Melbevex
{
    public class GpsEventArgs : EventArgs
    {
        private string errorString;

        private string originalErrorString;

        private GPS gps;

        public GpsEventArgs(String _errorString, String _originalErrorString)
        {
            errorString = _errorString;

            originalErrorString = _originalErrorString;
        }

        public GpsEventArgs(GPS _gps)
        {
            gps = _gps;
        }

		public string ErrorString
        {
			get { return errorString; }
        }

		public string OriginalErrorString
		{
			get { return originalErrorString; }
		}

        public GPS Gps
        {
            get { return gps; }
        }

    }
}

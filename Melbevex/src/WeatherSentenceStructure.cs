/*
 * Describes one sentence: its text, an optional extra line, and the 1-based word to highlight.
 */
using System;

namespace Melbevex
{
	public class WeatherSentenceStructure
	{
		public WeatherSentenceStructure ()
		{
		}

		public String Sentence { get; set; }

		public String ExtraSentence { get; set; }

		public int AccentedWordNumber { get; set; }
	}
}

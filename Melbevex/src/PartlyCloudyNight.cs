/*
 * Static table of 15 partly-cloudy night sentences read through PartlyCloudyNight.Sentences. Four
 * of them repeat ClearNight entries word for word with the same value, such as "On s'en sacre,
 * fait noir" with 5. One of these, "Fait noir en tabarnack", gains an ExtraSentence here that it
 * lacks there. The constructor is empty.
 */
using System;

namespace Melbevex
{
	public class PartlyCloudyNight
	{
		public PartlyCloudyNight()
		{
		}
    /// <summary>
    /// Each value stays between 1 and its sentence's space-separated word count; "Une couple de
    /// nuages" has four words and the value 4. ExtraSentence is null wherever it is omitted.
    /// </summary>
    public static readonly WeatherSentenceStructure[] Sentences =
      {
        new WeatherSentenceStructure(){Sentence = "Quelques maudits nuages",       AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Nuit nuageuse en crisse",       AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "On s'en sacre, fait noir",      AccentedWordNumber = 5},
        new WeatherSentenceStructure(){Sentence = "Nuit plate, nuageuse",          AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Nuit bien ordinaire",           AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Quelques calisse de nuages",    AccentedWordNumber = 4},
        new WeatherSentenceStructure(){Sentence = "\u00c0 moiti\u00e9 nuageux",    AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Une couple de nuages",          AccentedWordNumber = 4},
        new WeatherSentenceStructure(){Sentence = "Des nuages crissement dispers\u00e9s ", AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Fait noir c\u00e2lisse",        AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "C\u00e2lissement noir",         AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Fait noir en tabarnack", ExtraSentence = "Soyons honn\u00eate", AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Fuck qui fait noir",            AccentedWordNumber = 4},
        new WeatherSentenceStructure(){Sentence = "Range tes lunettes soleil",     AccentedWordNumber = 1},
        new WeatherSentenceStructure(){Sentence = "Maudite nuit plate",            AccentedWordNumber = 3}
      };
  }
}

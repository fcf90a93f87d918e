/*
 * Static table of 12 thunderstorm sentences read through Thunderstorm.Sentences; none sets
 * ExtraSentence, so all of them leave it null. The constructor is empty and the class has no other
 * state.
 */
namespace Melbevex
{
  public class Thunderstorm
	{
		public Thunderstorm()
		{
		}
    /// <summary>
    /// One entry ends with a music-note character that forms its own space-separated token, so
    /// "You've been... thunderstruck ♬" counts four tokens while its AccentedWordNumber is 3. The
    /// other values run from 1 to 4, as in "Calvaire de gros orage", which has four words and the
    /// value 4.
    /// </summary>
    public static readonly WeatherSentenceStructure[] Sentences =
      {
        new WeatherSentenceStructure(){Sentence = "C\u00e2lisse d'orage",              AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Fucking orage",                     AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "You've been... thunderstruck ♬",    AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "\u00c7a tonne en crisse",           AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Fucking tonerre pis \u00e9clairs",  AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Fait crissement pas beau",          AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Maudite temp\u00e9rature de marde", AccentedWordNumber = 4},
        new WeatherSentenceStructure(){Sentence = "Orage de marde",                    AccentedWordNumber = 1},
        new WeatherSentenceStructure(){Sentence = "Tabarnack d'orage",                 AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Calvaire de gros orage",            AccentedWordNumber = 4},
        new WeatherSentenceStructure(){Sentence = "Orage \u00e0 marde",                AccentedWordNumber = 1},
        new WeatherSentenceStructure(){Sentence = "Crisse d'orage sale",               AccentedWordNumber = 2}
      };
  }
}

/*
 * Static table of 9 wind sentences read through Wind.Sentences, none with an ExtraSentence.
 */
namespace Melbevex
{
	public sealed class Wind
  {
    public Wind()
    {
    }

    /// <summary>
    /// AccentedWordNumber is 2 or 3 throughout, each within its sentence's word count; "Ostie de
    /// vent" and "Crisse qu'il vente" use 3, which is their last word. Readonly fixes only the
    /// array reference, so elements can still be replaced.
    /// </summary>
    public static readonly WeatherSentenceStructure[] Sentences =
      {
        new WeatherSentenceStructure(){Sentence = "Il vente en sacrament",            AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "\u00c7a souffle crissement fort",  AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Tabarnack qu'il vente",            AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Fucking vent de marde",            AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Du vent en tabarnack",             AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Y vente crissement fort",          AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "\u00c7a d\u00e9peigne en calvaire",AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Ostie de vent",                    AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Crisse qu'il vente",               AccentedWordNumber = 3}
      };
  }
}

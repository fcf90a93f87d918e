/*
 * Static table of 8 snow sentences read through Snow.Sentences; only "Y neige" carries an
 * ExtraSentence, and its value 2 equals its word count. The other values are 2 or 3, each within
 * its sentence's space-separated word count, and omitted ExtraSentence values stay null.
 */
namespace Melbevex
{
	public sealed class Snow
  {
    public Snow()
    {
    }

    public static readonly WeatherSentenceStructure[] Sentences =
      {
        new WeatherSentenceStructure(){Sentence = "De l'ostie d'neige",    AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Sors la souffleuse",    AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Y neige c\u00e2lisse",  AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Ostie d'neige \u00e0 marde",     AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Maudite m\u00e9t\u00e9o d'cul",  AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Y neige", ExtraSentence = "Habitue toi, c'est de m\u00eame 10 mois par ann\u00e9e icitte viarge",  AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Mets ta tuque calvaire",  AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "De la marde blanche ciboire",  AccentedWordNumber = 3}
      };
  }
}

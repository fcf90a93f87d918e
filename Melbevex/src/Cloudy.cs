/*
 * Static table of 15 cloudy-weather sentences, read through Cloudy.Sentences without an instance;
 * only the "Ferait beau si..." entry carries an ExtraSentence. The constructor is empty and the
 * class holds no other state.
 */
namespace Melbevex
{
	public sealed class Cloudy
  {
    public Cloudy()
    {
    }

    /// <summary>
    /// AccentedWordNumber values run from 1 up to at most the sentence's space-separated word
    /// count: "Plein de câlisse de nuages" has five words and the value 5, the largest here.
    /// ExtraSentence stays null wherever it is not set.
    /// </summary>
    public static readonly WeatherSentenceStructure[] Sentences =
      {
        new WeatherSentenceStructure(){Sentence = "Nuageux en tabarnack",         AccentedWordNumber = 1},
        new WeatherSentenceStructure(){Sentence = "Bien des fucking nuages",      AccentedWordNumber = 4},
        new WeatherSentenceStructure(){Sentence = "Crissement nuageux",           AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Cherche pas le soleil tabarnack",AccentedWordNumber = 4},
        new WeatherSentenceStructure(){Sentence = "Pas besoin d'cr\u00e8me solaire ciboire",AccentedWordNumber = 4},
        new WeatherSentenceStructure(){Sentence = "Nuageux en crisse",            AccentedWordNumber = 1},
        new WeatherSentenceStructure(){Sentence = "Nuageux en maudit",            AccentedWordNumber = 1},
        new WeatherSentenceStructure(){Sentence = "Ferait beau si...", ExtraSentence = "... y'avait pas autant de nuages \u00e0 marde" , AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "C'est vachement nuageux",      AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Des nuages en ciboire",        AccentedWordNumber = 2},
        
        new WeatherSentenceStructure(){Sentence = "Nuageux crisse",               AccentedWordNumber = 1},
        new WeatherSentenceStructure(){Sentence = "Plein de c\u00e2lisse de nuages",AccentedWordNumber = 5},
        new WeatherSentenceStructure(){Sentence = "Nuageux en calvaire",          AccentedWordNumber = 1},
        new WeatherSentenceStructure(){Sentence = "Ostie de gros nuages",         AccentedWordNumber = 4},
        new WeatherSentenceStructure(){Sentence = "Fucking nuages \u00e0 marde",  AccentedWordNumber = 2}
      };
  }
}

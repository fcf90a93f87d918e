/*
 * Static table of 15 fog sentences, read through Fog.Sentences with no instance needed. One entry,
 * "C'est pas clair", adds an ExtraSentence; the same sentence with AccentedWordNumber 3 also
 * appears in the clear-night table with a different ExtraSentence. The constructor is empty.
 */
namespace Melbevex
{
	public sealed class Fog
  {
    public Fog()
    {
    }

    /// <summary>
    /// AccentedWordNumber values here run from 1 to 4 and never exceed the sentence's
    /// space-separated word count, as in "D'la crisse de brume", which has four words and the value
    /// 4. Entries that omit ExtraSentence leave it null.
    /// </summary>
    public static readonly WeatherSentenceStructure[] Sentences =
      {
        new WeatherSentenceStructure(){Sentence = "Du fucking brouillard",              AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "D'la crisse de brume",               AccentedWordNumber = 4},
        new WeatherSentenceStructure(){Sentence = "On voit rien ciboire",               AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Ostie de brouillard",                AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Du brouillard \u00e0 marde",         AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Brouillard c\u00e2lisse",            AccentedWordNumber = 1},
        new WeatherSentenceStructure(){Sentence = "Maudit brouillard",                  AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Du brouillard tabarnack",            AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "C'est pas clair", ExtraSentence = "Pas clair, comme dans il y a du brouillard en c\u00e2lisse icitte" , AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "C'est brumeux en tabarnack",         AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Un char de brume",                   AccentedWordNumber = 4},
        new WeatherSentenceStructure(){Sentence = "C\u00e2lissement brumeux",           AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Mauditement brumeux",                AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Calvaire de brume",                  AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Tabarnack de brouillard",            AccentedWordNumber = 3}
      };
  }
}

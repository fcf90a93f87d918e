/*
 * Static table of 9 rain sentences exposed as Rain.Sentences; one entry carries an ExtraSentence.
 * The first Sentence starts with U+200E, the invisible left-to-right mark, which lengthens the
 * string by one character but adds no space. That entry therefore stays three words, with
 * AccentedWordNumber 2.
 */
namespace Melbevex
{
  public sealed class Rain
  {
    public Rain()
    {
    }

    public static readonly WeatherSentenceStructure[] Sentences =
      {
        new WeatherSentenceStructure(){Sentence = "\u200EIl pleut crisse",           AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "D'la fucking pluie",               AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Pr\u00e9pare ton parapluie ciboire", AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Tu vas t'faire mouiller",          AccentedWordNumber = 4},
        new WeatherSentenceStructure(){Sentence = "Ostie de pluie aujourd'hui",       AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Y mouille viarge",                 AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Encore l'ostie d'pluie",           AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Maudite pluie \u00e0 marde",       AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Chu toute mouill\u00e9e", ExtraSentence = "- Melbevex", AccentedWordNumber = 3}
      };
  }
}

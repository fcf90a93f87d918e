/*
 * Static table of 6 sleet sentences exposed as Sleet.Sentences, none with an ExtraSentence. The
 * first begins with an invisible U+200E left-to-right mark. The one five-word entry holds the
 * largest AccentedWordNumber, 5, equal to its word count.
 */
namespace Melbevex
{
  public sealed class Sleet
  {
    public Sleet()
    {
    }

    public static readonly WeatherSentenceStructure[] Sentences =
      {
        new WeatherSentenceStructure(){Sentence = "\u200ED'la neige fondante",  AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "D'la neige mouill\u00e9e",   AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Neige qui fond c\u00e2lisse",AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Maudite neige fondante",     AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Va y'avoir d'la fucking slush",     AccentedWordNumber = 5},
        new WeatherSentenceStructure(){Sentence = "Crisse de slush",     AccentedWordNumber = 3}
      };
  }
}

/*
 * Static table of 11 partly-cloudy daytime sentences, read through PartlyCloudyDay.Sentences; none
 * sets ExtraSentence, so every entry leaves it null. The empty constructor adds no state.
 */
namespace Melbevex
{
	public sealed class PartlyCloudyDay
  {
    public PartlyCloudyDay()
    {
    }

    /// <summary>
    /// "Quelques maudits nuages" appears with the same value 3 in PartlyCloudyNight.
    /// AccentedWordNumber here runs from 1 to 4 and stays within the word count, as in "Quelques
    /// tabarnack de nuages", which has four words and the value 4.
    /// </summary>
    public static readonly WeatherSentenceStructure[] Sentences =
      {
        new WeatherSentenceStructure(){Sentence = "Quelques maudits nuages",                AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Soleil pis nuages de marde",             AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Journ\u00e9e plate en ciboire",          AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Journ\u00e9e crissement ordinaire",      AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Quelques tabarnack de nuages",           AccentedWordNumber = 4},
        new WeatherSentenceStructure(){Sentence = "\u00c0 moiti\u00e9 nuageux viarge",      AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Des nuages c\u00e2lisse",                AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Des nuages crissement dispers\u00e9s",   AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Nuages crissement dispers\u00e9s",       AccentedWordNumber = 1},
        new WeatherSentenceStructure(){Sentence = "Nuageux par bout, crisse",               AccentedWordNumber = 1},
        new WeatherSentenceStructure(){Sentence = "Des osties d'nuages \u00e9parpill\u00e9s",AccentedWordNumber = 3}
      };
  }
}

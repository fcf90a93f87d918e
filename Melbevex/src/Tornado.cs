/*
 * Static table of 7 tornado sentences read through Tornado.Sentences; two entries carry an
 * ExtraSentence. AccentedWordNumber values run from 1 to 4, each within its sentence's word count,
 * as in "Une putain de tornade", which has four words and the value 4.
 */
namespace Melbevex
{
	public class Tornado
	{
		public Tornado()
		{
		}
    public static readonly WeatherSentenceStructure[] Sentences =
      {
        new WeatherSentenceStructure(){Sentence = "Une crisse de tornade",        AccentedWordNumber = 4},
        new WeatherSentenceStructure(){Sentence = "Tornade de marde", ExtraSentence = "Cours Forest, cours", AccentedWordNumber = 1},
        new WeatherSentenceStructure(){Sentence = "Une putain de tornade",        AccentedWordNumber = 4},
        new WeatherSentenceStructure(){Sentence = "Tabarnack qui vente icitte",   AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Une tornade c\u00e2lisse",     AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Calvaire, une tornade",        AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Rien de sp\u00e9cial", ExtraSentence = "\u00c0 part une crisse de grosse tornade...", AccentedWordNumber = 3}
      };
  }
}

/*
 * Static table of 6 hail sentences exposed as Hail.Sentences; only the last entry carries an
 * ExtraSentence. Each AccentedWordNumber stays between 1 and its sentence's word count; for
 * example "Tabarnack de grêle" has three words and the value 3.
 */
namespace Melbevex
{
  public class Hail
	{
		public Hail()
		{
		}
    public static readonly WeatherSentenceStructure[] Sentences =
      {
        new WeatherSentenceStructure(){Sentence = "D'la fucking gr\u00eale",          AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Pleut des ostie d'glace\u00e7ns",  AccentedWordNumber = 4},
        new WeatherSentenceStructure(){Sentence = "Tabarnack de gr\u00eale",           AccentedWordNumber = 3},
        new WeatherSentenceStructure(){Sentence = "Gr\u00eale de marde",              AccentedWordNumber = 1},
        new WeatherSentenceStructure(){Sentence = "Il gr\u00eale c\u00e2lisse",       AccentedWordNumber = 2},
        new WeatherSentenceStructure(){Sentence = "Gr\u00eale calvaire", ExtraSentence = "S'tu moi ou il pleut des gla\u00e7ons?", AccentedWordNumber = 1}
      };
  }
}

/*
 * Static table of 15 clear-night sentences, each paired with an AccentedWordNumber and, for three
 * of them, an ExtraSentence. The class holds no state beyond this array, and the empty constructor
 * adds nothing, so callers read ClearNight.Sentences directly without an instance.
 */
using System;

namespace Melbevex
{
	public sealed class ClearNight
  {
    public ClearNight()
    {
    }

    /// <summary>
    /// In every entry the AccentedWordNumber lies between 1 and the count of space-separated words
    /// in Sentence; for example "On s'en sacre, fait noir" has five words and the value 5. Entries
    /// that omit ExtraSentence leave it null. Readonly only fixes the array reference, so its slots
    /// can still be reassigned.
    /// </summary>
    public static readonly WeatherSentenceStructure[] Sentences ={
      new WeatherSentenceStructure(){Sentence = "Fait noir c\u00e2lisse"                          , AccentedWordNumber = 2},
      new WeatherSentenceStructure(){Sentence = "Tu dors pas crisse?"                             , AccentedWordNumber = 2},
      new WeatherSentenceStructure(){Sentence = "On s'en sacre, fait noir"                        , AccentedWordNumber = 5},
      new WeatherSentenceStructure(){Sentence = "Tabarnack de nuit plate"                         , AccentedWordNumber = 4},
      new WeatherSentenceStructure(){Sentence = "C\u00e2lisse de belle nuit"                      , AccentedWordNumber = 3},
      new WeatherSentenceStructure(){Sentence = "Aucun calvaire de nuage"                         , AccentedWordNumber = 1},
      new WeatherSentenceStructure(){Sentence = "Pas un crisse de nuage"                          , AccentedWordNumber = 3},
      new WeatherSentenceStructure(){Sentence = "Ferait beau si...", ExtraSentence = "... c'\u00e9tait pas la nuit viarge" , AccentedWordNumber = 2},
      new WeatherSentenceStructure(){Sentence = "C'est pas clair", ExtraSentence = "Pas clair, comme dans fait noir en ostie icitte" , AccentedWordNumber = 3},
      new WeatherSentenceStructure(){Sentence = "Mauditement sombre ce soir"                     , AccentedWordNumber = 2},
      new WeatherSentenceStructure(){Sentence = "Soir\u00e9e c\u00e2lissement parfaite"           , AccentedWordNumber = 3},
      new WeatherSentenceStructure(){Sentence = "C\u00e2lissement noir"                           , AccentedWordNumber = 2},
      new WeatherSentenceStructure(){Sentence = "Fait noir en tabarnack"                          , AccentedWordNumber = 2},
      
      new WeatherSentenceStructure(){Sentence = "Sacrament de belle soir\u00e9e"                  , AccentedWordNumber = 3},
      new WeatherSentenceStructure(){Sentence = "Range tes lunettes soleil ostie" , ExtraSentence = "Sauf si t'as fum\u00e9 un joint, \u00e7a peut \u00eatre utile", AccentedWordNumber = 1}
      };
  }
}

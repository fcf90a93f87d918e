/*
 * Three static tables of French weather phrases, grouped by their content into sunny, cold and hot
 * sayings. Each entry is a WeatherSentenceStructure with a Sentence, an AccentedWordNumber and, in
 * only a few entries, an ExtraSentence. Each array is built once, when its class is first used,
 * and nothing here selects from it. In every entry of all three tables, AccentedWordNumber lies
 * between 1 and the number of space-separated words in its Sentence, and several entries use the
 * full count, so a new entry should stay in that range.
 */
namespace Melbevex
{
    /// <summary>
    /// Only a container for the static Sentences table; an instance holds nothing of its own.
    /// </summary>
    public sealed class ClearDayLowTemp
    {
        /// <summary>
        /// Twenty-four entries about sunshine and clear skies. 'Fait beau en tabarnack' appears
        /// twice, as the seventh and fourteenth entries, so it fills two slots. Only 'Du soleil
        /// calvaire' sets ExtraSentence; the rest leave it at the WeatherSentenceStructure default.
        /// For the range: 'Du crisse de gros soleil' has five words and the value 5, the top of its
        /// range, while 'Beau en ostie' uses 1, the bottom. Words are counted by spaces, so 'C'est'
        /// counts as one word.
        /// </summary>
        public static readonly WeatherSentenceStructure[] Sentences = { new WeatherSentenceStructure { Sentence = "Câlissement beau", AccentedWordNumber = 2 },
            new WeatherSentenceStructure {Sentence = "Fait crissement soleil", AccentedWordNumber = 3 },
            new WeatherSentenceStructure {Sentence = "Fait soleil en viarge", AccentedWordNumber = 2 },
            new WeatherSentenceStructure {Sentence = "Journée crissement ensoleillée", AccentedWordNumber = 3 },
            new WeatherSentenceStructure{ Sentence = "Il fait câlissement beau", AccentedWordNumber = 4 },
            new WeatherSentenceStructure {Sentence = "Ostie de beau soleil", AccentedWordNumber = 3 },
            new WeatherSentenceStructure {Sentence = "Fait beau en tabarnack", AccentedWordNumber = 2 },
            new WeatherSentenceStructure {Sentence = "C'est beau en ciboire dehors", AccentedWordNumber = 2 },
            new WeatherSentenceStructure {Sentence = "Crisse de beau ciel bleu", AccentedWordNumber = 3 },
            new WeatherSentenceStructure {Sentence = "Pas un ostie de nuage", AccentedWordNumber = 3 },
            new WeatherSentenceStructure {Sentence = "Maudite belle journée", AccentedWordNumber = 2 },
            new WeatherSentenceStructure {Sentence = "Journée vachement ensoleillée", AccentedWordNumber = 3 }  ,
            new WeatherSentenceStructure {Sentence = "Du soleil en viarge", AccentedWordNumber = 2  } ,
            new WeatherSentenceStructure {Sentence = "Fait beau en tabarnack", AccentedWordNumber = 2  } ,
            new WeatherSentenceStructure {Sentence = "Un char de beau soleil", AccentedWordNumber = 4  } ,
            new WeatherSentenceStructure {Sentence = "Du soleil calvaire", ExtraSentence = "Sors tes putains de lunettes de soleil", AccentedWordNumber = 2  } ,
            new WeatherSentenceStructure {Sentence = "Du crisse de gros soleil", AccentedWordNumber = 5  } ,
            new WeatherSentenceStructure {Sentence = "Ensoleillé en tabarnack", AccentedWordNumber = 1 } ,
            new WeatherSentenceStructure {Sentence = "Câlissement ensoleillé", AccentedWordNumber = 2 } ,
            new WeatherSentenceStructure {Sentence = "Du beau câlisse de soleil", AccentedWordNumber = 5 } ,
            new WeatherSentenceStructure {Sentence = "Beau en ostie", AccentedWordNumber = 1 } ,
            new WeatherSentenceStructure {Sentence = "Du soleil en tabarnack", AccentedWordNumber = 2 } ,
            new WeatherSentenceStructure {Sentence = "Calvaire de beau soleil", AccentedWordNumber = 4 } ,
            new WeatherSentenceStructure {Sentence = "Du soleil en ostie", AccentedWordNumber = 2 } };

    }

    /// <summary>
    /// Same shape as ClearDayLowTemp, holding the cold-weather table.
    /// </summary>
    public sealed class Cold
    {
        /// <summary>
        /// Seventeen entries about cold weather, with no repeated sentence. Only two entries set
        /// ExtraSentence: 'Ostie d'ère glaciale' and 'Froid en ostie'. Elided forms count as a
        /// single word, so 'On s'les gèle tabarnack' has four words against its value of 3, and
        /// 'Sacrament qu'c'est frette' has three words against its value of 3.
        /// </summary>
        public static readonly WeatherSentenceStructure[] Sentences = { new WeatherSentenceStructure { Sentence = "Câlissement frette", AccentedWordNumber = 2 },
            new WeatherSentenceStructure {Sentence = "Fait crissement froid", AccentedWordNumber = 3 },
            new WeatherSentenceStructure {Sentence = "Fait frette en viarge", AccentedWordNumber = 2 },
            new WeatherSentenceStructure {Sentence = "Journée crissement glaciale", AccentedWordNumber = 3 },
            new WeatherSentenceStructure{ Sentence = "Il fait câlissement froid", AccentedWordNumber = 4 },
            new WeatherSentenceStructure {Sentence = "Température de marde", AccentedWordNumber = 3 },
            new WeatherSentenceStructure {Sentence = "Crisse qui fait frette", AccentedWordNumber = 4 },
            new WeatherSentenceStructure {Sentence = "Ostie d'ère glaciale", ExtraSentence = "Habites-tu dans un igloo câlisse?", AccentedWordNumber = 3 },
            new WeatherSentenceStructure {Sentence = "On s'les gèle tabarnack", AccentedWordNumber = 3 },
            new WeatherSentenceStructure {Sentence = "Frette en calvaire", AccentedWordNumber = 1 },
            new WeatherSentenceStructure {Sentence = "Frette en viarge", AccentedWordNumber = 1 },
            new WeatherSentenceStructure {Sentence = "Froid en ostie", ExtraSentence = "T'attends quoi pour décâlisser de ton pays d'cul", AccentedWordNumber = 1 },
            new WeatherSentenceStructure {Sentence = "Frette comme en Sibérie", AccentedWordNumber = 1 },
            new WeatherSentenceStructure {Sentence = "Fucking froid", AccentedWordNumber = 2 },
            new WeatherSentenceStructure {Sentence = "Fuck qui fait frette", AccentedWordNumber = 4 },
            new WeatherSentenceStructure {Sentence = "Sacrament qu'c'est frette", AccentedWordNumber = 3 },
            new WeatherSentenceStructure {Sentence = "Frette en tabarnack", AccentedWordNumber = 1 } };
    }

    /// <summary>
    /// Same shape again, holding the hot-weather table.
    /// </summary>
    public sealed class Hot
    {
        /// <summary>
        /// Twenty-three entries about heat, and none sets ExtraSentence. 'Câlissement chaud'
        /// appears as the first and fifteenth entries, and 'Fait chaud en tabarnack' as the seventh
        /// and fourteenth; each pair has the same AccentedWordNumber. The readonly modifier only
        /// fixes the array reference. Because the field is public, any code can still reassign the
        /// array's slots.
        /// </summary>
        public static readonly WeatherSentenceStructure[] Sentences = { new WeatherSentenceStructure { Sentence = "Câlissement chaud", AccentedWordNumber = 2 },
            new WeatherSentenceStructure {Sentence = "Fait crissement chaud", AccentedWordNumber = 3 },
            new WeatherSentenceStructure {Sentence = "Fait chaud en viarge", AccentedWordNumber = 2 },
            new WeatherSentenceStructure {Sentence = "Journée crissement chaude", AccentedWordNumber = 3 },
            new WeatherSentenceStructure{ Sentence = "Il fait câlissement chaud", AccentedWordNumber = 4 },
            new WeatherSentenceStructure {Sentence = "Ostie de belle chaleur", AccentedWordNumber = 4 },
            new WeatherSentenceStructure {Sentence = "Fait chaud en tabarnack", AccentedWordNumber = 2 },
            new WeatherSentenceStructure {Sentence = "C'est chaud en ciboire dehors", AccentedWordNumber = 2 },
            new WeatherSentenceStructure {Sentence = "Crisse qui fait chaud", AccentedWordNumber = 4 },
            new WeatherSentenceStructure {Sentence = "Chaud en tabarnack", AccentedWordNumber = 1 },
            new WeatherSentenceStructure {Sentence = "Maudite journée chaude", AccentedWordNumber = 3 },
            new WeatherSentenceStructure {Sentence = "Journée vachement chaude", AccentedWordNumber = 3 }  ,
            new WeatherSentenceStructure {Sentence = "Chaud en viarge", AccentedWordNumber = 1  } ,
            new WeatherSentenceStructure {Sentence = "Fait chaud en tabarnack", AccentedWordNumber = 2  } ,
            new WeatherSentenceStructure {Sentence = "Câlissement chaud", AccentedWordNumber = 2  } ,
            new WeatherSentenceStructure {Sentence = "Chaud en calvaire", AccentedWordNumber = 1  } ,
            new WeatherSentenceStructure {Sentence = "Chaud en ostie", AccentedWordNumber = 1 } ,
            new WeatherSentenceStructure {Sentence = "Câlissement bouillant", AccentedWordNumber = 2 } ,
            new WeatherSentenceStructure {Sentence = "Bouillant en crisse", AccentedWordNumber = 1 } ,
            new WeatherSentenceStructure {Sentence = "Bouillant en ostie", AccentedWordNumber = 1 } ,
            new WeatherSentenceStructure {Sentence = "Bouillant en tabarnack", AccentedWordNumber = 1 } ,
            new WeatherSentenceStructure {Sentence = "Brûlant en calvaire", AccentedWordNumber = 1 } ,
            new WeatherSentenceStructure {Sentence = "Brûlant en ostie", AccentedWordNumber = 1 }};
    }
}

/*
 * Holds a fixed list of sentences for clear daytime weather, which App draws from for a clear-day
 * icon when the truncated maximum is above 10. Each entry gives the sentence, the 1-based word
 * that FormatThisString highlights, and sometimes an extra line; an entry without one gets a
 * random line from ExtraSentences instead. One entry is drawn uniformly at random, and a Hot or
 * Cold override can replace this list entirely.
 */
namespace Melbevex
{
	public sealed class ClearDay
	{
		/// <summary>
		/// Sentences is static, so this empty constructor is not needed to reach it.
		/// </summary>
		public ClearDay ()
		{
		}

		/// <summary>
		/// Words are counted by single spaces, so punctuation and symbols stay in their token: in
		/// "Soleil, soleil ♬", accent 1 highlights "Soleil," and the symbol gets a line of its own.
		/// The array reference is read-only, but its entries are mutable objects shared by every
		/// draw.
		/// </summary>
		public static readonly WeatherSentenceStructure[] Sentences = new WeatherSentenceStructure[]
		{
			new WeatherSentenceStructure { Sentence = "Câlissement beau", AccentedWordNumber = 2 },

			new WeatherSentenceStructure { Sentence = "Fait crissement beau", AccentedWordNumber = 3 },

			new WeatherSentenceStructure { Sentence = "Fait beau en viarge", AccentedWordNumber = 2 },

			new WeatherSentenceStructure { Sentence = "Journée crissement belle", AccentedWordNumber = 3 },

			new WeatherSentenceStructure { Sentence = "Il fait câlissement beau", AccentedWordNumber = 4 },

			new WeatherSentenceStructure { Sentence = "Ostie de belle journée", AccentedWordNumber = 3 },

			new WeatherSentenceStructure { Sentence = "Fait beau en tabarnack", AccentedWordNumber = 2 },

			new WeatherSentenceStructure { Sentence = "C'est beau en ciboire dehors", AccentedWordNumber = 2 },

			new WeatherSentenceStructure { Sentence = "Crisse de beau ciel bleu", AccentedWordNumber = 3 },

			new WeatherSentenceStructure { Sentence = "Pas un ostie de nuage", AccentedWordNumber = 3 },

			new WeatherSentenceStructure { Sentence = "Maudite belle journée", AccentedWordNumber = 2 },

			new WeatherSentenceStructure { Sentence = "Soleil, soleil ♬", ExtraSentence = "Ostie de toune plate", AccentedWordNumber = 1 },

			new WeatherSentenceStructure { Sentence = "Journée vachement parfaite", AccentedWordNumber = 3 },

			new WeatherSentenceStructure { Sentence = "Du soleil en viarge", AccentedWordNumber = 2 },

			new WeatherSentenceStructure { Sentence = "Fait beau en tabarnack", AccentedWordNumber = 2 },

			new WeatherSentenceStructure { Sentence = "Parfait pour caller malade", AccentedWordNumber = 1 },

			new WeatherSentenceStructure { Sentence = "Comme dans l'sud calvaire", AccentedWordNumber = 3 },

			new WeatherSentenceStructure { Sentence = "Un char de beau temps", ExtraSentence = "Ta mère fait dire de mettre de la crème solaire", AccentedWordNumber = 4 },

			new WeatherSentenceStructure { Sentence = "Du soleil calvaire", ExtraSentence = "Sors tes putains de lunettes de soleil", AccentedWordNumber = 2 },

			new WeatherSentenceStructure { Sentence = "Du crisse de gros soleil", AccentedWordNumber = 5 },

			new WeatherSentenceStructure { Sentence = "Ensoleillé en tabarnack", AccentedWordNumber = 1 },

			new WeatherSentenceStructure { Sentence = "Câlissement ensoleillé", AccentedWordNumber = 2 },

			new WeatherSentenceStructure { Sentence = "Du beau câlisse de soleil", AccentedWordNumber = 5 },

			new WeatherSentenceStructure { Sentence = "Beau en ostie", AccentedWordNumber = 1 },

			new WeatherSentenceStructure { Sentence = "Du soleil en tabarnack", ExtraSentence = "Que j'te vois pas chiâler crisse", AccentedWordNumber = 2 },

			new WeatherSentenceStructure { Sentence = "Calvaire de beau soleil", AccentedWordNumber = 4 },

			new WeatherSentenceStructure { Sentence = "Du soleil en ostie", AccentedWordNumber = 2 }
		};
	}
}

/*
 * Static pool of 21 remarks, read through ExtraSentences.Sentences; unlike the weather tables,
 * these are plain strings with no AccentedWordNumber and are not tied to any weather condition.
 * The empty constructor adds no state, and since the array is static an instance is never needed
 * to reach it.
 */
namespace Melbevex
{
  public class ExtraSentences
  {
    public ExtraSentences()
    {
    }

    /// <summary>
    /// Valid indexes run from 0 to 20; readonly fixes only the array reference, so individual
    /// strings can still be replaced by index.
    /// </summary>
    public static readonly string[] Sentences =
      {
        "T'aurais pu regarder dehors par toi-m\u00eame",
        "Regarde par la fen\u00eatre pour plus d'infos",
        "T'as besoin d'une app pour savoir \u00e7a?",
        "Ouvre-toi les yeux c\u00e2lisse pis regarde dehors",
        "Tu connais M\u00e9t\u00e9oM\u00e9dia? Bien c\u00e2lisse, qu'est-ce tu fais icitte?",
        "S\u00e9rieux, on s'en c\u00e2lisse un peu d'la m\u00e9t\u00e9o",
        "Une fen\u00eatre, \u00e7a existe pis c'est aussi pr\u00e9cis",
        "Aucun tabarnack de commentaires",
        "Pour l'humidit\u00e9, va demander \u00e0 quelqu'un aux R\u00e9sidences Soleil",
        "Pour plus d'informations, demande \u00e0 Google",
        "On s'en crisse cependant",
        "M\u00e9t\u00e9o: done. Next: YouPorn",
        "Ta m\u00e8re va capoter quand elle va voir \u00e7a sur Facebook",
        "Ostie de perte de temps la m\u00e9t\u00e9o",
        "Non mais on s'en c\u00e2lisse tu du temps qu'il fait",
        "Crisse de m\u00e9t\u00e9o plate anyway",
        "Tu pourras dire c'est Melbevex \u00e0 la m\u00e9t\u00e9o qui te l'a dit",
        "Laisse faire la crisse de m\u00e9t\u00e9o, rien d'int\u00e9ressant anyway",
        "Vraiment de l'ostie de n'importe quoi",
        "Fucking de m\u00e9t\u00e9o de marde",
        "Calvaire de temps plate"
      };

  }
}

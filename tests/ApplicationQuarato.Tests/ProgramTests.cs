/*
 * Runs the ApplicationQuarato console program in-process with scripted answers, then checks its
 * order views, its state-change flow, quitting, and how it re-prompts. Lancer feeds the answers
 * and captures the output, CommandesParTour splits that output into one list of order numbers per
 * header, and Compter counts prompts. Each script ends with "6", the answer that quits.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

namespace ApplicationQuarato.Tests
{
    // One class, so the tests never share the Console at the same time.
    public class ProgramTests
    {
        const string Entete = "Affichage des Commandes";

        // Types the answers at the program's prompts and returns what it printed.
        static string Lancer(params string[] reponses)
        {
            var sortie = new StringWriter();
            // Each answer is one input line, and the trailing newline lets the last answer be read
            // as a complete line.
            Console.SetIn(new StringReader(string.Join("\n", reponses) + "\n"));
            Console.SetOut(sortie);
            // The entry point is called with an empty argument array.
            Assembly.Load("ApplicationQuarato").EntryPoint.Invoke(null, new object[] { new string[0] });
            return sortie.ToString();
        }

        // The order numbers of the table rows printed after each header.
        static string[][] CommandesParTour(string sortie)
        {
            // Skip(1) drops the text printed before the first header, so each remaining piece is
            // one round; only pipe-framed codes count, so "|DNC3471|" yields DNC3471.
            return sortie.Split(Entete).Skip(1)
                .Select(tour => Regex.Matches(tour, @"\|(DNC\d{4})\|").Select(m => m.Groups[1].Value).ToArray())
                .ToArray();
        }

        static int Compter(string texte, string motif)
        {
            // n occurrences split the text into n+1 pieces, hence the minus one.
            return texte.Split(motif).Length - 1;
        }

        [Theory]
        [InlineData("1", "DNC3471 DNC3472 DNC3473 DNC3474 DNC3475 DNC3476 DNC3477 DNC3478 DNC3479 DNC3480")]
        [InlineData("2", "DNC3477")]
        [InlineData("3", "DNC3473 DNC3476")]
        [InlineData("4", "DNC3471 DNC3472 DNC3474 DNC3475 DNC3478 DNC3479 DNC3480")]
        public void LesVuesMontrentLesCommandesDeLeurEtat(string choix, string attendues)
        {
            var tours = CommandesParTour(Lancer(choix, "6"));

            // The second round, started by the closing "6", must list no orders.
            Assert.Equal(attendues.Split(' '), tours[0]);
            Assert.Empty(tours[1]);
        }

        [Fact]
        public void ModifierUnEtatDeplaceLaCommandeDeVue()
        {
            var sortie = Lancer("5", "N", "5", "O", "9", "1", "2", "4", "6");
            var tours = CommandesParTour(sortie);

            Assert.Contains("[9]Commande n°DNC3480   |     prête    |", sortie);
            Assert.Equal(5, tours.Length);
            // Compared with the theory data, DNC3480 has left the "4" view (seven orders down to
            // six) and joined DNC3477 in the "2" view.
            Assert.Equal(new[] { "DNC3477", "DNC3480" }, tours[2]);
            Assert.DoesNotContain("DNC3480", tours[3]);
            Assert.Equal(6, tours[3].Length);
        }

        [Fact]
        public void QuitterTermineLeProgramme()
        {
            var sortie = Lancer("6");

            Assert.Equal(1, Compter(sortie, "Que voulez-vous faire?"));
            Assert.Equal(1, Compter(sortie, Entete));
        }

        [Fact]
        public void LesMenusRedemandentUneReponseHorsChoix()
        {
            var sortie = Lancer("0", "7", "a", "", "5", "o", "O", "x", "12", "6", "z", "4", "3", "2", "6");

            // Each rejected answer makes its menu ask again, so there are more prompts than
            // accepted answers.
            Assert.Equal(7, Compter(sortie, "Que voulez-vous faire?"));
            Assert.Equal(3, Compter(sortie, "Quelle est le numéro de la commande"));
            Assert.Equal(3, Compter(sortie, "Choisissez le nouvel état"));
            Assert.Equal(1, Compter(sortie, "Voulez-vous modifier l'état d'une commande?"));
            Assert.Empty(CommandesParTour(sortie)[1]);
        }
    }
}

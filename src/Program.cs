/*
 * Runs a console menu over an in-memory table of ten orders held in a string grid local to Main.
 * Each pass of the outer loop asks for a choice from 1 to 6 and prints a table header. It then
 * lists every row, or only the rows whose status column equals one of three padded status strings,
 * or lets the user overwrite one row's status. Status changes last only while the program runs,
 * and choice 6 ends the loop.
 */
using System;

namespace ApplicationQuarato
{
    class Program
    {
        static void Main(string[] args)

        {
            int menuPrincipal, numeroCommande;
            string reponseModification;
            // Each row holds order number, date, status, client, production reference, variety and
            // quantity in kg, all as strings. Status values are padded to 14 characters; the
            // filters and the update menu use exactly these three spellings, so any other spacing
            // would match no filter.
            string[,] tableauCommande = new string[10, 7] {
                { "DNC3471", "05/11/2022",      "     prête    ", "CN092",     "   2   ", "Cerneaux",     "47"  },
                { "DNC3472", "23/11/2022",      "     prête    ", "CN092",     "   2   ", "Cerneaux",     "53"  },
                { "DNC3473", "15/10/2022",      "en préparation", "CN094",     "   3   ", "Fraîches",     "89"  },
                { "DNC3474", "15/10/2022",      "     prête    ", "CN095",     "   2   ", "Cerneaux",     "45"  },
                { "DNC3475", "01/10/2022",      "     prête    ", "CN096",     "   1   ", "sèches  ",     "61"  },
                { "DNC3476", "13/10/2022",      "en préparation", "CN097",     "   2   ", "Cerneaux",     "35"  },
                { "DNC3477", "19/11/2022",      "  à préparer  ", "CN098",     "   2   ", "Cerneaux",     "24"  },
                { "DNC3478", "04/11/2022",      "     prête    ", "CN098",     "   3   ", "Fraîches",     "93"  },
                { "DNC3479", "07/11/2022",      "     prête    ", "CN099",     "   1   ", "sèches  ",     "66"  },
                { "DNC3480", "02/10/2022",      "     prête    ", "CN100",     "   1   ", "sèches  ",     "70"  }
            };
            // fin only counts passes: the menu repeats until choice 6 sets it past the bound, or
            // at most 1000 times.
            for (int fin = 0; fin < 1000; fin++)
            {
                do
                {
                    Console.Write("Que voulez-vous faire?" +
                    "\n[1]Voir la totalité des commandes:" +
                    "\n[2]Voir les commandes à préparer:" +
                    "\n[3]Voir les commandes en préparation:" +
                    "\n[4]Voir les commandes prêtes:" +
                    "\n[5]Modifier l'état des commandes:" +
                    "\n[6]Quitter" +
                    "\nVotre réponse: ");
                    // A non-numeric answer counts as 0, so it loops back like integers outside 1 to 6.
                    try
                    {
                        // Only FormatException is caught, so an empty or non-numeric line becomes
                        // 0, while end of input or a number too large for int escapes Main.
                        menuPrincipal = int.Parse(Console.ReadLine());
                    }
                    catch (FormatException)
                    {
                        menuPrincipal = 0;
                    }

                } while (menuPrincipal != 1 && menuPrincipal != 2 && menuPrincipal != 3 && menuPrincipal != 4 && menuPrincipal != 5 && menuPrincipal != 6);

                // The header is printed for every valid choice, including 5 and 6, before any
                // branch runs.
                Console.Write("-----------------------------------------------Affichage des Commandes-----------------------------------------------\n\n\n" +
                              "________________________________________________________________________________________________________________________" +
                              "  N° Commande          Date            État Commande        N° Client    Réf Production     Variété      Quantité kg\n");
                //Toutes les commandes
                if (menuPrincipal == 1)
                {

                    // Cells are printed in their stored form, so column alignment depends on the
                    // padding inside the data rather than on formatting here.
                    for (int ligne = 0; ligne < 10; ligne++)
                    {
                        for (int colonne = 0; colonne < 7; colonne++)
                        {

                            Console.Write("   |" + tableauCommande[ligne, colonne] + "|    ");
                        }

                        Console.WriteLine("");
                    }
                }

                //Commandes à préparer
                if (menuPrincipal == 2)
                {
                    for (int ligne = 0; ligne < 10; ligne++)
                    {
                        // The comparison is exact and includes the surrounding spaces, so only
                        // rows set through this menu or written with identical padding are listed.
                        if (tableauCommande[ligne, 2] == "  à préparer  ")
                        {
                            for (int colonne = 0; colonne < 7; colonne++)
                            {
                                Console.Write("   |" + tableauCommande[ligne, colonne] + "|    ");
                            }
                            Console.WriteLine("");
                        }
                    }
                }

                //Commandes en préparation
                if (menuPrincipal == 3)
                {
                    for (int ligne = 0; ligne < 10; ligne++)
                    {
                        if (tableauCommande[ligne, 2] == "en préparation")
                        {
                            for (int colonne = 0; colonne < 7; colonne++)
                            {
                                Console.Write("   |" + tableauCommande[ligne, colonne] + "|    ");
                            }
                            Console.WriteLine("");
                        }
                    }
                }

                //Commandes prêtes
                if (menuPrincipal == 4)
                {
                    for (int ligne = 0; ligne < 10; ligne++)
                    {
                        // Same exact-match filter as the other status views, here against the
                        // padded ready value.
                        if (tableauCommande[ligne, 2] == "     prête    ")
                        {
                            for (int colonne = 0; colonne < 7; colonne++)
                            {
                                Console.Write("   |" + tableauCommande[ligne, colonne] + "|    ");
                            }
                            Console.WriteLine("");
                        }
                    }
                }

                //Modifier un etat de commande
                if (menuPrincipal == 5)
                {
                    Console.WriteLine("Voulez-vous modifier l'état d'une commande?" +
                                      "\n[O]Confirmer:" +
                                      "\n[N]Revenir au menu principal:" +
                                      "\nVotre réponse: ");
                    // The answer is compared case-sensitively, so "o" or "n" is not accepted.
                    reponseModification = Console.ReadLine();

                    // Invalid answers are read again without reprinting the prompt, so the user
                    // sees no new message until O or N is typed.
                    while (reponseModification != "O" && reponseModification != "N")
                    {
                        reponseModification = Console.ReadLine();
                    }

                    if (reponseModification == "O")
                    {
                        do
                        {
                            // The bracketed numbers are row positions 0 to 9, not order numbers,
                            // and each line shows the row's current status from the grid.
                            Console.Write("Quelle est le numéro de la commande dont vous souhaitez-modifier l'état?" +
                                          "\n[0]Commande n°" + tableauCommande[0, 0] + "   |" + tableauCommande[0, 2] + "|    :" +
                                          "\n[1]Commande n°" + tableauCommande[1, 0] + "   |" + tableauCommande[1, 2] + "|    :" +
                                          "\n[2]Commande n°" + tableauCommande[2, 0] + "   |" + tableauCommande[2, 2] + "|    :" +
                                          "\n[3]Commande n°" + tableauCommande[3, 0] + "   |" + tableauCommande[3, 2] + "|    :" +
                                          "\n[4]Commande n°" + tableauCommande[4, 0] + "   |" + tableauCommande[4, 2] + "|    :" +
                                          "\n[5]Commande n°" + tableauCommande[5, 0] + "   |" + tableauCommande[5, 2] + "|    :" +
                                          "\n[6]Commande n°" + tableauCommande[6, 0] + "   |" + tableauCommande[6, 2] + "|    :" +
                                          "\n[7]Commande n°" + tableauCommande[7, 0] + "   |" + tableauCommande[7, 2] + "|    :" +
                                          "\n[8]Commande n°" + tableauCommande[8, 0] + "   |" + tableauCommande[8, 2] + "|    :" +
                                          "\n[9]Commande n°" + tableauCommande[9, 0] + "   |" + tableauCommande[9, 2] + "|    :" +
                                          "\nVotre réponse: ");
                            // A non-numeric answer counts as -1, so it asks again like a number outside 0 to 9.
                            try
                            {
                                numeroCommande = int.Parse(Console.ReadLine());
                            }
                            catch (FormatException)
                            {
                                numeroCommande = -1;
                            }

                        } while (numeroCommande < 0 || numeroCommande > 9);
                        // The loop above leaves numeroCommande between 0 and 9, so this index
                        // stays inside the ten rows.
                        string etat = tableauCommande[numeroCommande, 2];
                        Console.WriteLine("la commande " + tableauCommande[numeroCommande, 0] + " est dans l'état : " + etat);
                        do
                        {
                            Console.Write("Choisissez le nouvel état de la commande que vous souhaitez changer:" +
                                          "\n[1]À préparer:" +
                                          "\n[2]En préparation:" +
                                          "\n[3]Prête:" +
                                          "\nVotre réponse: ");
                            try
                            {
                                // menuPrincipal is reused for the new status, so after this block
                                // it holds 1, 2 or 3. For example, choosing 3 sets the row to
                                // ready and leaves menuPrincipal at 3, so the exit check for 6
                                // further down does not fire and the main menu comes back.
                                menuPrincipal = int.Parse(Console.ReadLine());
                            }
                            catch (FormatException)
                            {
                                menuPrincipal = 0;
                            }

                        } while (menuPrincipal != 1 && menuPrincipal != 2 && menuPrincipal != 3);

                        if (menuPrincipal == 1)
                        {
                            // Each branch writes the same padded string that the matching view
                            // compares against, which keeps the updated row visible under options
                            // 2, 3 and 4.
                            tableauCommande[numeroCommande, 2] = "  à préparer  ";
                        }
                        else if (menuPrincipal == 2)
                        {
                            tableauCommande[numeroCommande, 2] = "en préparation";
                        }
                        else if (menuPrincipal == 3)
                        {
                            tableauCommande[numeroCommande, 2] = "     prête    ";
                        }
                    }

                    if (reponseModification == "N")
                    {
                        // Skips only the exit check for this pass; the for loop still increments
                        // fin before showing the menu again.
                        continue;
                    }
                }
                //Fin
                if (menuPrincipal == 6)
                {
                    // The for increment then raises fin to 1002, which fails the fin < 1000 test
                    // and ends Main.
                    fin = 1001;
                }
            }
        }
    }
}

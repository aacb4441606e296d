/*
 * Holds one competition's data and serializes it with protobuf-net: categories, clubs,
 * competitors, judges, organisation settings and the computed heats in `series`. Its main job is
 * building heats. calculateSeries asks for confirmation, clears the heats to rebuild, handles
 * disqualifications and calls one builder per discipline, and every builder ends in addSerie,
 * which splits a sorted competitor list into heats and gives each swimmer a lane. Discipline
 * settings are read partly through `this.organisation` and partly through the static
 * `FormMain.compet`, and the discipline names used as `eprName` must match across all the
 * switches. The remaining methods count activated disciplines and derive summary values for
 * display.
 */
using GalreVel.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace GalreVel.Classes
{    
    /// <summary>
    /// ProtoInclude registers each listed type with protobuf-net under its tag. Those tags and the
    /// ProtoMember numbers below identify data in saved files, so renumbering them would stop older
    /// files from loading correctly.
    /// </summary>
    [ProtoBuf.ProtoContract(Name =@"Competition")]
    [ProtoBuf.ProtoInclude(5000, typeof(Competiteur))]
    [ProtoBuf.ProtoInclude(5001, typeof(Club))]
    [ProtoBuf.ProtoInclude(5002, typeof(Categorie))]
    [ProtoBuf.ProtoInclude(5003, typeof(Comite))]
    [ProtoBuf.ProtoInclude(5004, typeof(Juge))]
    [ProtoBuf.ProtoInclude(5005, typeof(Performance))]
    [ProtoBuf.ProtoInclude(5006, typeof(Organisation))]
    [ProtoBuf.ProtoInclude(5007, typeof(OrganisationMode))]
    [ProtoBuf.ProtoInclude(5008, typeof(Serie))]
    public class Competition
    {
        /// <summary>
        /// The serialized data is keyed by the ProtoMember number, not the `Name` or the property
        /// name. For example, tag 23 sits between 16 and 17 here, and the order in which members
        /// are declared does not matter.
        /// </summary>
        [ProtoBuf.ProtoMember(1, Name = "name", IsRequired = false)]
        public string name { get; set; } = "";

        [ProtoBuf.ProtoMember(2, Name = "place", IsRequired = false)]
        public string place { get; set; } = "";


        [ProtoBuf.ProtoMember(3, Name = "date", IsRequired = false)]
        public DateTime date { get; set; } = DateTime.MinValue;

        /// <summary>
        /// calculateSeries reads this flag to decide whether to ask before rebuilding every heat. A
        /// full calculation sets it to true. A one-discipline calculation sets it to the AND of all
        /// seven per-discipline flags.
        /// </summary>
        [ProtoBuf.ProtoMember(10, Name = "isSerieCalculated", IsRequired = false)]
        public bool isSerieCalculated { get; set; }

        /// <summary>
        /// calculateSeries keeps one flag per discipline. Each flag is tested before that
        /// discipline alone is rebuilt, and it is set to true once that discipline's heats have
        /// been built.
        /// </summary>
        [ProtoBuf.ProtoMember(13, Name = "isSerieCalculatedStatique", IsRequired = false)]
        public bool isSerieCalculatedStatique { get; set; }

        [ProtoBuf.ProtoMember(14, Name = "isSerieCalculatedDynamique", IsRequired = false)]
        public bool isSerieCalculatedDynamique { get; set; }

        [ProtoBuf.ProtoMember(15, Name = "isSerieCalculatedDNF", IsRequired = false)]
        public bool isSerieCalculatedDNF { get; set; }

        [ProtoBuf.ProtoMember(16, Name = "isSerieCalculated16X25", IsRequired = false)]
        public bool isSerieCalculated16X25 { get; set; }

        [ProtoBuf.ProtoMember(23, Name = "isSerieCalculated16X50", IsRequired = false)]
        public bool isSerieCalculated16X50 { get; set; }

        [ProtoBuf.ProtoMember(17, Name = "isSerieCalculated100m", IsRequired = false)]
        public bool isSerieCalculated100m { get; set; }

        [ProtoBuf.ProtoMember(18, Name = "isSerieCalculatedDynamiqueBi", IsRequired = false)]
        public bool isSerieCalculatedDynamiqueBi { get; set; }

        [ProtoBuf.ProtoMember(19, Name = "isMancheCoupe", IsRequired = false)]
        public bool isMancheCoupe { get; set; }


        /// <summary>
        /// The constructor fills this list with default categories. The category methods below
        /// either replace the list or add to it.
        /// </summary>
        [ProtoBuf.ProtoMember(4, Name = "categories", IsRequired = false)]
        public List<Categorie> categories { get; set; } = new List<Categorie>();

        [ProtoBuf.ProtoMember(5, Name = "clubs", IsRequired = false)]
        public List<Club> clubs { get; set; } = new List<Club>();

        [ProtoBuf.ProtoMember(6, Name = "comites", IsRequired = false)]
        public List<Comite> comites { get; set; } = new List<Comite>();

        [ProtoBuf.ProtoMember(7, Name = "competiteurs", IsRequired = false)]
        public List<Competiteur> competiteurs { get; set; } = new List<Competiteur>();

        [ProtoBuf.ProtoMember(8, Name = "juges", IsRequired = false)]
        public List<Juge> juges { get; set; } = new List<Juge>();

        /// <summary>
        /// Holds the per-discipline settings, such as lane count, lane order, dates and schedule
        /// position. The heat builders test `organisation.serieHommeFemme` on this instance, but
        /// they read the discipline settings through `FormMain.compet.organisation`.
        /// </summary>
        [ProtoBuf.ProtoMember(9, Name = "organisation", IsRequired = false)]
        public Organisation organisation { get; set; } = new Organisation();

        /// <summary>
        /// Holds the heats of every discipline in one list, told apart by `eprName`. Heat numbers
        /// restart at 1 within each discipline.
        /// </summary>
        [ProtoBuf.ProtoMember(11, Name = "series", IsRequired = false)]
        public List<Serie> series { get; set; } = new List<Serie>();

        [ProtoBuf.ProtoMember(12, Name = "listCompDopage", IsRequired = false)]
        public List<Competiteur> listCompDopage { get; set; } = new List<Competiteur>();

        [ProtoBuf.ProtoMember(20, Name="NbParPassageDyn", IsRequired = false)]
        public int NbParPassageDyn { get; set; } = 1;

        [ProtoBuf.ProtoMember(21, Name = "OrganizerName", IsRequired = false)]
        public string OrganizerName { get; set; } = String.Empty;

        [ProtoBuf.ProtoMember(22, Name = "OrganizerMail", IsRequired = false)]
        public string OrganizerMail { get; set; } = String.Empty;

        /// <summary>
        /// Has no ProtoMember, so it is not saved. It holds only what setOldCategories and
        /// setNewCategories have added during this object's lifetime, and updateCategories rebuilds
        /// `categories` from it.
        /// </summary>
        private List<Categorie> defaultCategories { get; set; } = new List<Categorie>();

        /// <summary>
        /// With the attribute options shown, protobuf-net runs this constructor before it fills
        /// members during deserialization. It also adds list items to the existing list by default,
        /// so loaded categories would be appended after the two defaults added here.
        /// </summary>
        public Competition() 
        {
            setNewCategories();
        }

        /// <summary>
        /// Replaces `categories` with seven fixed age bands (Id 1 to 7), running from 14 to 99 with
        /// no gaps. Every `Contains` check runs against Categorie's own equality, on a list that
        /// was just emptied.
        /// </summary>
        public void setOldCategories()
        {
            categories = new List<Categorie>();
            Categorie cJeune = new Categorie();
            cJeune.AgeMin = 14;
            cJeune.AgeMax = 17;
            cJeune.Name = "Jeunes";
            cJeune.CmasName = "Junior";
            cJeune.Id = 1;
            if(!categories.Contains(cJeune))
            {
                categories.Add(cJeune);
            }
            // Only the youth band is recorded as a default here. Seniors and the five Master bands
            // go into `categories` alone, so a later updateCategories call drops them.
            if(!defaultCategories.Contains(cJeune))
            {
                defaultCategories.Add(cJeune);
            }
            Categorie cSenior = new Categorie();
            cSenior.AgeMin = 18;
            cSenior.AgeMax = 49;
            cSenior.Name = "Seniors";
            cSenior.CmasName = "Senior";
            cSenior.Id = 2;
            if(!categories.Contains(cSenior))
            {
                categories.Add(cSenior);
            }
            Categorie cM1 = new Categorie();
            cM1.AgeMin = 50;
            cM1.AgeMax = 54;
            cM1.Name = "Master 1";
            cM1.CmasName = "Senior";
            cM1.Id = 3;
            if(!categories.Contains(cM1))
            {
                categories.Add(cM1);
            }
            Categorie cM2 = new Categorie();
            cM2.AgeMin = 55;
            cM2.AgeMax = 59;
            cM2.Name = "Master 2";
            cM2.CmasName = "Senior";
            cM2.Id = 4;
            if(!categories.Contains(cM2))
            {
                categories.Add(cM2);
            }
            Categorie cM3 = new Categorie();
            cM3.AgeMin = 60;
            cM3.AgeMax = 64;
            cM3.Name = "Master 3";
            cM3.CmasName = "Senior";
            cM3.Id = 5;
            if(!categories.Contains(cM3))
            {
                categories.Add(cM3);
            }
            Categorie cM4 = new Categorie();
            cM4.AgeMin = 65;
            cM4.AgeMax = 70;
            cM4.Name = "Master 4";
            cM4.CmasName = "Senior";
            cM4.Id = 6;
            if(!categories.Contains(cM4))
            {
                categories.Add(cM4);
            }
            Categorie cM5 = new Categorie();
            cM5.AgeMin = 71;
            cM5.AgeMax = 99;
            cM5.Name = "Master 5";
            cM5.CmasName = "Senior";
            cM5.Id = 7;
            if(!categories.Contains(cM5))
            {
                categories.Add(cM5);
            }
        }
        /// <summary>
        /// Unlike setOldCategories, this method does not clear `categories`. It adds Jeunes (14–17)
        /// and Elites (18–150, Id 8) only if Categorie's equality does not already find them, and
        /// records both as defaults.
        /// </summary>
        public void setNewCategories()
        {
            Categorie cJeune = new Categorie();
            cJeune.AgeMin = 14;
            cJeune.AgeMax = 17;
            cJeune.Name = "Jeunes";
            cJeune.CmasName = "Junior";
            cJeune.Id = 1;
            if(!categories.Contains(cJeune))
            {
                categories.Add(cJeune);
            }
            if (!defaultCategories.Contains(cJeune))
            {
                defaultCategories.Add(cJeune);
            }
            Categorie cElites = new Categorie();
            cElites.AgeMin = 18;
            cElites.AgeMax = 150;
            cElites.Name = "Elites";
            cElites.CmasName = "Senior";
            cElites.Id = 8;
            if(!categories.Contains(cElites))
            {
                categories.Add(cElites);
            }
            if (!defaultCategories.Contains(cElites))
            {
                defaultCategories.Add(cElites);
            }
        }

        /// <summary>
        /// Keeps the first occurrence of each category under Categorie's equality and preserves the
        /// list order. For example, [A, B, A'] where A' equals A becomes [A, B].
        /// </summary>
        public void clearCategoriesDuplicated()
        {
            List<Categorie> CategoriesCompared = new List<Categorie>();
            foreach (Categorie c in categories)
            {
                if(! CategoriesCompared.Contains(c))
                {
                    CategoriesCompared.Add(c);
                }
            }
            categories = CategoriesCompared;
        }

        /// <summary>
        /// Rebuilds `categories` from `defaultCategories` alone, so categories that are not
        /// defaults disappear. When a default compares equal to one already kept, the kept category
        /// found by Id takes the later entry's CmasName.
        /// </summary>
        public void updateCategories()
        {
            List<Categorie> validCategories = new List<Categorie>();
            foreach (Categorie cat in defaultCategories)
            {
                if (!validCategories.Contains(cat))
                {
                    validCategories.Add(cat);
                }
                else
                {
                    // This relies on Categorie equality and Id matching the same item.
                    // FirstOrDefault returns null if no kept category has this Id.
                    Categorie cCompCat = validCategories.FirstOrDefault(c => c.Id == cat.Id);
                    cCompCat.CmasName = cat.CmasName;
                }
            }
            categories = validCategories;
        }

        /// <summary>
        /// An empty `type` rebuilds every discipline. A discipline name rebuilds only that
        /// discipline. If heats already exist, a Yes/No dialog must be answered Yes, because
        /// rebuilding throws away the heats, and so the results, already entered.
        /// </summary>
        public void calculateSeries(String type="")
        {
            Boolean continueCalcul = false;
            if (type == "")
            {
                if (isSerieCalculated)
                {
                    if (MessageBox.Show("Les séries sont déjà calculées, souhaitez-vous continuer malgré tout (tous les résultats déjà saisis seront perdus) ?", "Calcul des séries", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        continueCalcul = true;
                    }
                }
                else if (!isSerieCalculated)
                {
                    continueCalcul = true;
                }
            }
            else
            {
                Boolean isSerieCalculatedVar = false;
                // A name that matches no case leaves the flag false, so the calculation goes ahead
                // without asking. It then removes heats with that `eprName` and builds nothing,
                // because the later switch has no matching case.
                switch (type)
                {
                    case "Statique":
                        isSerieCalculatedVar = isSerieCalculatedStatique;
                        break;
                    case "Dynamique":
                        isSerieCalculatedVar = isSerieCalculatedDynamique;
                        break;
                    case "Dynamique Bi":
                        isSerieCalculatedVar = isSerieCalculatedDynamiqueBi;
                        break;
                    case "Dynamique sans palmes":
                        isSerieCalculatedVar = isSerieCalculatedDNF;
                        break;
                    case "16x25":
                        isSerieCalculatedVar = isSerieCalculated16X25;
                        break;
                    case "16x50":
                        isSerieCalculatedVar = isSerieCalculated16X50;
                        break;
                    case "100m Apnée":
                        isSerieCalculatedVar = isSerieCalculated100m;
                        break;
                }
                if (isSerieCalculatedVar)
                {
                    if (MessageBox.Show("Les séries "+type+" sont déjà calculées, souhaitez-vous continuer malgré tout (tous les résultats déjà saisis seront perdus) ?", "Calcul des séries", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        continueCalcul = true;
                    }
                }
                else if (!isSerieCalculatedVar)
                {
                    continueCalcul = true;
                }
            }

            if(continueCalcul)
            {

                List<Competiteur> list1 = new List<Competiteur>();
                List<Competiteur> listF = new List<Competiteur>();
                List<Competiteur> listH = new List<Competiteur>();

                List<Competiteur> DisqualifiedCompetitors = new List<Competiteur>();

                // For a full rebuild, every heat is cleared and every discipline is recomputed.
                // DisqualifiedCompetitorsManagement is not called on this path, so only the
                // per-discipline path reapplies disqualifications.
                if (type == "")
                {
                    series.Clear();

                    // When heats are split by sex, only `listF` and `listH` are filled and `list1`
                    // stays empty. Otherwise only `list1` is filled. A competitor whose Sexe is
                    // neither "F" nor "H" gets no heat in split mode.
                    if (organisation.serieHommeFemme)
                    {
                        listF = competiteurs.Where(c => c.Sexe == "F").OrderBy(c => c.tempsStatique).ToList();
                        listH = competiteurs.Where(c => c.Sexe == "H").OrderBy(c => c.tempsStatique).ToList();
                    }
                    else
                    {
                        // OrderBy is stable, so sorting by static time here breaks ties in each
                        // discipline's own sort below. For example, two swimmers with equal
                        // dynamic times keep their static-time order.
                        list1 = competiteurs.OrderBy(c => c.tempsStatique).ToList();
                    }

                    // Each discipline filters out disqualified competitors and anyone with no
                    // time. A time whose minutes and seconds format as "00:00" counts as no time,
                    // and so does a distance of 0. The remaining competitors are sorted ascending,
                    // which puts the smallest value in the first heat.
                    calculateSeriesStatique(list1.Where(c => !c.isDisqualifiedStatique && c.tempsStatique.ToString("mm:ss") != "00:00").OrderBy(l => l.tempsStatique).ToList(), listF.Where(c => !c.isDisqualifiedStatique && c.tempsStatique.ToString("mm:ss") != "00:00").OrderBy(l => l.tempsStatique).ToList(), listH.Where(c => !c.isDisqualifiedStatique && c.tempsStatique.ToString("mm:ss") != "00:00").OrderBy(l => l.tempsStatique).ToList());
                    calculateSeriesDynamique(list1.Where(c => !c.isDisqualifiedDyn && c.tempsDyn != 0).OrderBy(l => l.tempsDyn).ToList(), listF.Where(c => !c.isDisqualifiedDyn && c.tempsDyn != 0).OrderBy(l => l.tempsDyn).ToList(), listH.Where(c => !c.isDisqualifiedDyn && c.tempsDyn != 0).OrderBy(l => l.tempsDyn).ToList());
                    calculateSeriesDynamiqueBi(list1.Where(c => !c.isDisqualifiedDynBi && c.tempsDynBi != 0).OrderBy(l => l.tempsDynBi).ToList(), listF.Where(c => !c.isDisqualifiedDynBi && c.tempsDynBi != 0).OrderBy(l => l.tempsDynBi).ToList(), listH.Where(c => !c.isDisqualifiedDynBi && c.tempsDynBi != 0).OrderBy(l => l.tempsDynBi).ToList());
                    calculateSeriesDNF(list1.Where(c => !c.isDisqualifiedDNF && c.tempsDNF != 0).OrderBy(l => l.tempsDNF).ToList(), listF.Where(c => !c.isDisqualifiedDNF && c.tempsDNF != 0).OrderBy(l => l.tempsDNF).ToList(), listH.Where(c => !c.isDisqualifiedDNF && c.tempsDNF != 0).OrderBy(l => l.tempsDNF).ToList());
                   
                    // The 16x25, 16x50 and 100m lists are sorted descending, the reverse of the
                    // other disciplines, so the largest time goes into the first heat. The
                    // OrganisationMode passed in selects both the settings and the label.
                    ComputeSixteenXSeries(list1.Where(c => !c.isDisqualified16x25 && c.temps16x25.ToString("mm:ss") != "00:00").OrderByDescending(l => l.temps16x25).ToList(), listF.Where(c => !c.isDisqualified16x25 && c.temps16x25.ToString("mm:ss") != "00:00").OrderByDescending(l => l.temps16x25).ToList(), listH.Where(c => !c.isDisqualified16x25 && c.temps16x25.ToString("mm:ss") != "00:00").OrderByDescending(l => l.temps16x25).ToList(), FormMain.compet.organisation.orga16x25);
                    ComputeSixteenXSeries(list1.Where(c => !c.isDisqualified16x50 && c.temps16x50.ToString("mm:ss") != "00:00").OrderByDescending(l => l.temps16x50).ToList(), listF.Where(c => !c.isDisqualified16x50 && c.temps16x50.ToString("mm:ss") != "00:00").OrderByDescending(l => l.temps16x50).ToList(), listH.Where(c => !c.isDisqualified16x50 && c.temps16x50.ToString("mm:ss") != "00:00").OrderByDescending(l => l.temps16x50).ToList(), FormMain.compet.organisation.orga16x50);
                    // The 100m heats are built only when the 100m pool length is the string "50".
                    // For any other value they are skipped.
                    if(FormMain.compet.organisation.orga100m.longueurBassin == "50")
                    {
                        calculateSeries100m(list1.Where(c => !c.isDisqualified100m && c.temps100Ap.ToString("mm:ss") != "00:00").OrderByDescending(l => l.temps100Ap).ToList(), listF.Where(c => !c.isDisqualified100m && c.temps100Ap.ToString("mm:ss") != "00:00").OrderByDescending(l => l.temps100Ap).ToList(), listH.Where(c => !c.isDisqualified100m && c.temps100Ap.ToString("mm:ss") != "00:00").OrderByDescending(l => l.temps100Ap).ToList());
                    }

                    // All eight flags are set at once, whatever each builder actually produced,
                    // including when addSerie returned early for a discipline.
                    isSerieCalculated = isSerieCalculatedStatique = isSerieCalculatedDynamique = isSerieCalculatedDynamiqueBi = isSerieCalculatedDNF = isSerieCalculated16X25 = isSerieCalculated16X50 = isSerieCalculated100m = true;

                    System.Windows.Forms.MessageBox.Show("Calcul des séries effectué avec succès.");
                }
                else
                {
                    // Only this discipline's old heats are removed. The count-based heat numbering
                    // in the builders depends on this: with none left, the first sex's heats start
                    // at 1.
                    series.RemoveAll(s => s.eprName == type);

                    if (organisation.serieHommeFemme)
                    {
                        listF = competiteurs.Where(c => c.Sexe == "F").OrderBy(c => c.tempsStatique).ToList();
                        listH = competiteurs.Where(c => c.Sexe == "H").OrderBy(c => c.tempsStatique).ToList();
                    }
                    else
                    {
                        list1 = competiteurs.OrderBy(c => c.tempsStatique).ToList();
                    }

                    // For each discipline, disqualifications are handled first and the heats are
                    // built after, because the filters in the build call read the
                    // `isDisqualified…` flags at that moment.
                    switch (type)
                    {
                        case "Statique":
                            // Disqualified competitors are taken from every competitor, whether or
                            // not heats are split by sex.
                            DisqualifiedCompetitors = competiteurs.Where(competitor => competitor.isDisqualifiedStatique).ToList();
                            DisqualifiedCompetitorsManagement(DisqualifiedCompetitors, FormMain.compet.organisation.orgaStatique.ordreChrono);

                            calculateSeriesStatique(list1.Where(c => !c.isDisqualifiedStatique && c.tempsStatique.ToString("mm:ss") != "00:00").OrderBy(l => l.tempsStatique).ToList(), listF.Where(c => !c.isDisqualifiedStatique && c.tempsStatique.ToString("mm:ss") != "00:00").OrderBy(l => l.tempsStatique).ToList(), listH.Where(c => !c.isDisqualifiedStatique && c.tempsStatique.ToString("mm:ss") != "00:00").OrderBy(l => l.tempsStatique).ToList());
                            
                            isSerieCalculatedStatique = true;
                            // The overall flag is true only once all seven disciplines have been
                            // calculated, together or one by one.
                            isSerieCalculated = isSerieCalculatedStatique && isSerieCalculatedDynamique && isSerieCalculatedDynamiqueBi && isSerieCalculatedDNF && isSerieCalculated16X25 && isSerieCalculated16X50 && isSerieCalculated100m;

                            System.Windows.Forms.MessageBox.Show("Calcul des séries effectué avec succès.");
                            break;
                        case "Dynamique":
                            DisqualifiedCompetitors = competiteurs.Where(competitor => competitor.isDisqualifiedDyn).ToList();
                            DisqualifiedCompetitorsManagement(DisqualifiedCompetitors, FormMain.compet.organisation.orgaDyn.ordreChrono);

                            calculateSeriesDynamique(list1.Where(c => !c.isDisqualifiedDyn && c.tempsDyn != 0).OrderBy(l => l.tempsDyn).ToList(), listF.Where(c => !c.isDisqualifiedDyn && c.tempsDyn != 0).OrderBy(l => l.tempsDyn).ToList(), listH.Where(c => !c.isDisqualifiedDyn && c.tempsDyn != 0).OrderBy(l => l.tempsDyn).ToList());
                            
                            isSerieCalculatedDynamique = true;
                            isSerieCalculated = isSerieCalculatedStatique && isSerieCalculatedDynamique && isSerieCalculatedDynamiqueBi && isSerieCalculatedDNF && isSerieCalculated16X25 && isSerieCalculated16X50 && isSerieCalculated100m;

                            System.Windows.Forms.MessageBox.Show("Calcul des séries effectué avec succès.");
                            break;
                        case "Dynamique Bi":
                            DisqualifiedCompetitors = competiteurs.Where(competitor => competitor.isDisqualifiedDynBi).ToList();
                            DisqualifiedCompetitorsManagement(DisqualifiedCompetitors, FormMain.compet.organisation.orgaDynBi.ordreChrono);

                            calculateSeriesDynamiqueBi(list1.Where(c => !c.isDisqualifiedDynBi && c.tempsDynBi != 0).OrderBy(l => l.tempsDynBi).ToList(), listF.Where(c => !c.isDisqualifiedDynBi && c.tempsDynBi != 0).OrderBy(l => l.tempsDynBi).ToList(), listH.Where(c => !c.isDisqualifiedDynBi && c.tempsDynBi != 0).OrderBy(l => l.tempsDynBi).ToList());
                            
                            isSerieCalculatedDynamiqueBi = true;
                            isSerieCalculated = isSerieCalculatedStatique && isSerieCalculatedDynamique && isSerieCalculatedDynamiqueBi && isSerieCalculatedDNF && isSerieCalculated16X25 && isSerieCalculated16X50 && isSerieCalculated100m;

                            System.Windows.Forms.MessageBox.Show("Calcul des séries effectué avec succès.");
                            break;
                        case "Dynamique sans palmes":
                            DisqualifiedCompetitors = competiteurs.Where(competitor => competitor.isDisqualifiedDNF).ToList();
                            DisqualifiedCompetitorsManagement(DisqualifiedCompetitors, FormMain.compet.organisation.orgaSansPalmes.ordreChrono);

                            calculateSeriesDNF(list1.Where(c => !c.isDisqualifiedDNF && c.tempsDNF != 0).OrderBy(l => l.tempsDNF).ToList(), listF.Where(c => !c.isDisqualifiedDNF && c.tempsDNF != 0).OrderBy(l => l.tempsDNF).ToList(), listH.Where(c => !c.isDisqualifiedDNF && c.tempsDNF != 0).OrderBy(l => l.tempsDNF).ToList());
                            
                            isSerieCalculatedDNF = true;
                            isSerieCalculated = isSerieCalculatedStatique && isSerieCalculatedDynamique && isSerieCalculatedDynamiqueBi && isSerieCalculatedDNF && isSerieCalculated16X25 && isSerieCalculated16X50 && isSerieCalculated100m;

                            System.Windows.Forms.MessageBox.Show("Calcul des séries effectué avec succès.");
                            break;
                        case "16x25":
                            DisqualifiedCompetitors = competiteurs.Where(competitor => competitor.isDisqualified16x25).ToList();
                            DisqualifiedCompetitorsManagement(DisqualifiedCompetitors, FormMain.compet.organisation.orga16x25.ordreChrono);

                            ComputeSixteenXSeries(list1.Where(c => !c.isDisqualified16x25 && c.temps16x25.ToString("mm:ss") != "00:00").OrderByDescending(l => l.temps16x25).ToList(), listF.Where(c => !c.isDisqualified16x25 && c.temps16x25.ToString("mm:ss") != "00:00").OrderByDescending(l => l.temps16x25).ToList(), listH.Where(c => !c.isDisqualified16x25 && c.temps16x25.ToString("mm:ss") != "00:00").OrderByDescending(l => l.temps16x25).ToList(), FormMain.compet.organisation.orga16x25);
                            
                            isSerieCalculated16X25 = true;
                            isSerieCalculated = isSerieCalculatedStatique && isSerieCalculatedDynamique && isSerieCalculatedDynamiqueBi && isSerieCalculatedDNF && isSerieCalculated16X25 && isSerieCalculated16X50 && isSerieCalculated100m;

                            System.Windows.Forms.MessageBox.Show("Calcul des séries effectué avec succès.");
                            break;
                        case "16x50":
                            DisqualifiedCompetitors = competiteurs.Where(competitor => competitor.isDisqualified16x50).ToList();
                            DisqualifiedCompetitorsManagement(DisqualifiedCompetitors, FormMain.compet.organisation.orga16x50.ordreChrono);

                            ComputeSixteenXSeries(list1.Where(c => !c.isDisqualified16x50 && c.temps16x50.ToString("mm:ss") != "00:00").OrderByDescending(l => l.temps16x50).ToList(), listF.Where(c => !c.isDisqualified16x50 && c.temps16x50.ToString("mm:ss") != "00:00").OrderByDescending(l => l.temps16x50).ToList(), listH.Where(c => !c.isDisqualified16x50 && c.temps16x50.ToString("mm:ss") != "00:00").OrderByDescending(l => l.temps16x50).ToList(), FormMain.compet.organisation.orga16x50);
                            
                            isSerieCalculated16X50 = true;
                            isSerieCalculated = isSerieCalculatedStatique && isSerieCalculatedDynamique && isSerieCalculatedDynamiqueBi && isSerieCalculatedDNF && isSerieCalculated16X25 && isSerieCalculated16X50 && isSerieCalculated100m;

                            System.Windows.Forms.MessageBox.Show("Calcul des séries effectué avec succès.");
                            break;
                        // This discipline is built only for the 50 m pool, just as in the full
                        // rebuild. For any other pool length, the flags stay unchanged and the
                        // user gets a message.
                        case "100m Apnée":
                            if (FormMain.compet.organisation.orga100m.longueurBassin == "50")
                            {
                                DisqualifiedCompetitors = competiteurs.Where(competitor => competitor.isDisqualified100m).ToList();
                                DisqualifiedCompetitorsManagement(DisqualifiedCompetitors, FormMain.compet.organisation.orga100m.ordreChrono);

                                calculateSeries100m(list1.Where(c => !c.isDisqualified100m && c.temps100Ap.ToString("mm:ss") != "00:00").OrderByDescending(l => l.temps100Ap).ToList(), listF.Where(c => !c.isDisqualified100m && c.temps100Ap.ToString("mm:ss") != "00:00").OrderByDescending(l => l.temps100Ap).ToList(), listH.Where(c => !c.isDisqualified100m && c.temps100Ap.ToString("mm:ss") != "00:00").OrderByDescending(l => l.temps100Ap).ToList());

                                isSerieCalculated100m = true;
                                isSerieCalculated = isSerieCalculatedStatique && isSerieCalculatedDynamique && isSerieCalculatedDynamiqueBi && isSerieCalculatedDNF && isSerieCalculated16X25 && isSerieCalculated16X50 && isSerieCalculated100m;

                                System.Windows.Forms.MessageBox.Show("Calcul des séries effectué avec succès.");
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("Le 2x50 n'est disponible qu'en bassin de 50m.");
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// `trialOrder` is the discipline's position in the schedule. At position 1, every
        /// discipline's penalties are replayed through resetDisqualif. At any later position, a
        /// competitor disqualified here is passed to `frmPenaliteSelection.disqualifierComp` only
        /// if no discipline scheduled earlier already flagged them.
        /// </summary>
        private void DisqualifiedCompetitorsManagement(List<Competiteur> disqualifiedCompetitors, int trialOrder)
        {
            if (trialOrder == 1)
                resetDisqualif(String.Empty);
            else
            {
                foreach (Competiteur competitor in disqualifiedCompetitors){                
                    // For example, with Statique at order 1 and Dynamique at order 2, a competitor
                    // with `isDisqualifiedStatique` set is skipped while Dynamique is
                    // recalculated.
                    if(!IsCompetitorAlreadyDisqualified(trialOrder, competitor))
                    {
                        frmPenaliteSelection.disqualifierComp(trialOrder, competitor, false);
                    }
                }                
            }
        }

        /// <summary>
        /// An empty type recurses once per discipline name. For one discipline, anyone holding a
        /// penalty in that discipline's heats is disqualified again, from that discipline's place in
        /// the schedule.
        /// </summary>
        private void resetDisqualif(String type)
        {
            // This list is built on every call, including the call with an empty type that only
            // recurses. The competitor order only affects the order of the `disqualifierComp`
            // calls.
            List<Competiteur> list1 = competiteurs.OrderBy(c => c.tempsStatique).ToList();

            if (type == "")
            {
                resetDisqualif("Statique");
                resetDisqualif("Dynamique");
                resetDisqualif("Dynamique Bi");
                resetDisqualif("Dynamique sans palmes");
                resetDisqualif("16x25");
                resetDisqualif("16x50");
                resetDisqualif("100m Apnée");
            }
            else
            {
                foreach (Competiteur _c in list1)
                {
                    // This reads the heats through the static `FormMain.compet`, not
                    // `this.series`. When called from calculateSeries, the heats of the discipline
                    // being recalculated have already been removed from `series` by this point.
                    foreach (Serie ss in FormMain.compet.series.Where(s => s.eprName == type))
                    {
                        // This matches by Competiteur.Equals, so it takes the first performance in
                        // the heat that compares equal to this competitor.
                        Performance p = ss.listPerformances.Where(perf => perf.comp.Equals(_c)).FirstOrDefault();

                        if (p != null)
                        {
                            // A performance counts as penalised when either its penalty string is
                            // non-empty or its penalty list has entries.
                            if (p.penalite != "" || p.listPenalite.Count > 0)
                            {
                                // The schedule position passed on is that of the heat's
                                // discipline, looked up by name in GetTrialsOrder.
                                frmPenaliteSelection.disqualifierComp(GetTrialsOrder()[type], _c, false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true if the competitor is flagged in any discipline whose schedule position is
        /// strictly lower than `seriePlace`. A discipline with the same position is ignored, and so
        /// is the discipline being checked.
        /// </summary>
        private Boolean IsCompetitorAlreadyDisqualified(int seriePlace, Competiteur competitor)
        {
            Boolean competitorAlreadyDisqualified = false;

            Dictionary<String, int> TrialsOrder = GetTrialsOrder();

            foreach (var trialOrder in TrialsOrder)
            {
                if (trialOrder.Value < seriePlace)
                {                    
                    switch (trialOrder.Key)
                    {
                        case "Statique":
                            if (competitor.isDisqualifiedStatique)
                                competitorAlreadyDisqualified = true;
                            break;                        
                        case "Dynamique":
                            if (competitor.isDisqualifiedDyn)
                                competitorAlreadyDisqualified = true;
                            break;
                        case "Dynamique Bi":
                            if (competitor.isDisqualifiedDynBi)
                                competitorAlreadyDisqualified = true;
                            break;
                        case "Dynamique sans palmes":
                            if (competitor.isDisqualifiedDNF)
                                competitorAlreadyDisqualified = true;
                            break;
                        case "16x25":
                            if (competitor.isDisqualified16x25)
                                competitorAlreadyDisqualified = true;
                            break;
                        case "16x50":
                            if (competitor.isDisqualified16x50)
                                competitorAlreadyDisqualified = true;
                            break;
                        case "100m Apnée":
                            if (competitor.isDisqualified100m)
                                competitorAlreadyDisqualified = true;
                            break;
                    }
                }          
            }
            return competitorAlreadyDisqualified;
        }

        /// <summary>
        /// In split mode, women's heats are built first, numbered from 1. Men's heats continue
        /// after the Statique heats already in `series`. For example, 9 women in 4 lanes fill heats
        /// 1–3, so the men start at heat 4.
        /// </summary>
        private void calculateSeriesStatique(List<Competiteur> compList, List<Competiteur> compListF, List<Competiteur> compListH)
        {
            if (organisation.serieHommeFemme)
            {
                addSerie("Statique", compListF,1, 1, FormMain.compet.organisation.orgaStatique.numPerso, FormMain.compet.organisation.orgaStatique.nbLignes, FormMain.compet.organisation.bordDuBassin, FormMain.compet.organisation, FormMain.compet.organisation.orgaStatique);
                addSerie("Statique", compListH,1, series.Count(s => s.eprName == "Statique") + 1, FormMain.compet.organisation.orgaStatique.numPerso, FormMain.compet.organisation.orgaStatique.nbLignes, FormMain.compet.organisation.bordDuBassin, FormMain.compet.organisation, FormMain.compet.organisation.orgaStatique);
            }
            else
            {
                addSerie("Statique", compList,1, 1, FormMain.compet.organisation.orgaStatique.numPerso, FormMain.compet.organisation.orgaStatique.nbLignes, FormMain.compet.organisation.bordDuBassin, FormMain.compet.organisation, FormMain.compet.organisation.orgaStatique);
            }
        }

        /// <summary>
        /// With `isSerieDynDistinctMonoBi`, heats are built in the order women Bi, men Bi, women
        /// Mono, men Mono, each group numbered after the heats already present. A competitor whose
        /// Dyn is neither "Bi" nor "Mono" gets no heat in that mode.
        /// </summary>
        private void calculateSeriesDynamique(List<Competiteur> compList, List<Competiteur> compListF, List<Competiteur> compListH)
        {
            if (organisation.serieHommeFemme)
            {
                if (FormMain.compet.organisation.isSerieDynDistinctMonoBi)
                {
                    addSerie("Dynamique", compListF.Where(c => c.Dyn == "Bi").ToList(),1, 1, FormMain.compet.organisation.orgaDyn.numPerso, FormMain.compet.organisation.orgaDyn.nbLignes, FormMain.compet.organisation.bordDuBassin, FormMain.compet.organisation, FormMain.compet.organisation.orgaDyn);
                    addSerie("Dynamique", compListH.Where(c => c.Dyn == "Bi").ToList(),1, series.Count(s => s.eprName == "Dynamique") + 1, FormMain.compet.organisation.orgaDyn.numPerso, FormMain.compet.organisation.orgaDyn.nbLignes, FormMain.compet.organisation.bordDuBassin, FormMain.compet.organisation, FormMain.compet.organisation.orgaDyn);
                    addSerie("Dynamique", compListF.Where(c => c.Dyn == "Mono").ToList(),1, series.Count(s => s.eprName == "Dynamique") + 1, FormMain.compet.organisation.orgaDyn.numPerso, FormMain.compet.organisation.orgaDyn.nbLignes, FormMain.compet.organisation.bordDuBassin, FormMain.compet.organisation, FormMain.compet.organisation.orgaDyn);
                    addSerie("Dynamique", compListH.Where(c => c.Dyn == "Mono").ToList(),1, series.Count(s => s.eprName == "Dynamique") + 1, FormMain.compet.organisation.orgaDyn.numPerso, FormMain.compet.organisation.orgaDyn.nbLignes, FormMain.compet.organisation.bordDuBassin, FormMain.compet.organisation, FormMain.compet.organisation.orgaDyn);
                }
                else
                {
                    addSerie("Dynamique", compListF,1, 1, FormMain.compet.organisation.orgaDyn.numPerso, FormMain.compet.organisation.orgaDyn.nbLignes, FormMain.compet.organisation.bordDuBassin, FormMain.compet.organisation, FormMain.compet.organisation.orgaDyn);
                    addSerie("Dynamique", compListH,1, series.Count(s => s.eprName == "Dynamique") + 1, FormMain.compet.organisation.orgaDyn.numPerso, FormMain.compet.organisation.orgaDyn.nbLignes, FormMain.compet.organisation.bordDuBassin, FormMain.compet.organisation, FormMain.compet.organisation.orgaDyn);
                }
            }
            else
            {
                if (FormMain.compet.organisation.isSerieDynDistinctMonoBi)
                {
                    addSerie("Dynamique", compList.Where(c => c.Dyn == "Bi").ToList(),1, 1, FormMain.compet.organisation.orgaDyn.numPerso, FormMain.compet.organisation.orgaDyn.nbLignes, FormMain.compet.organisation.bordDuBassin, FormMain.compet.organisation, FormMain.compet.organisation.orgaDyn); 
                    addSerie("Dynamique", compList.Where(c => c.Dyn == "Mono").ToList(),1, series.Count(s => s.eprName == "Dynamique") + 1, FormMain.compet.organisation.orgaDyn.numPerso, FormMain.compet.organisation.orgaDyn.nbLignes, FormMain.compet.organisation.bordDuBassin, FormMain.compet.organisation, FormMain.compet.organisation.orgaDyn);
                }
                else
                {
                    addSerie("Dynamique", compList,1, 1, FormMain.compet.organisation.orgaDyn.numPerso, FormMain.compet.organisation.orgaDyn.nbLignes, FormMain.compet.organisation.bordDuBassin, FormMain.compet.organisation, FormMain.compet.organisation.orgaDyn);

                }
            }
        }

        /// <summary>
        /// This follows the same women-then-men numbering as the Statique builder, with the
        /// "Dynamique Bi" settings.
        /// </summary>
        private void calculateSeriesDynamiqueBi(List<Competiteur> compList, List<Competiteur> compListF, List<Competiteur> compListH)
        {
            if (organisation.serieHommeFemme)
            {
                addSerie("Dynamique Bi", compListF,1, 1, FormMain.compet.organisation.orgaDynBi.numPerso, FormMain.compet.organisation.orgaDynBi.nbLignes, FormMain.compet.organisation.bordDuBassin, FormMain.compet.organisation, FormMain.compet.organisation.orgaDynBi);
                addSerie("Dynamique Bi", compListH,1, series.Count(s => s.eprName == "Dynamique Bi") + 1, FormMain.compet.organisation.orgaDynBi.numPerso, FormMain.compet.organisation.orgaDynBi.nbLignes, FormMain.compet.organisation.bordDuBassin, FormMain.compet.organisation, FormMain.compet.organisation.orgaDynBi);
            }
            else
            {
                addSerie("Dynamique Bi", compList,1, 1, FormMain.compet.organisation.orgaDynBi.numPerso, FormMain.compet.organisation.orgaDynBi.nbLignes, FormMain.compet.organisation.bordDuBassin, FormMain.compet.organisation, FormMain.compet.organisation.orgaDynBi);
            }
        }
        
        /// <summary>
        /// This follows the same women-then-men numbering as the Statique builder, with the
        /// "Dynamique sans palmes" settings.
        /// </summary>
        private void calculateSeriesDNF(List<Competiteur> compList, List<Competiteur> compListF, List<Competiteur> compListH)
        {
            if (organisation.serieHommeFemme)
            {
                addSerie("Dynamique sans palmes", compListF,1, 1, FormMain.compet.organisation.orgaSansPalmes.numPerso, FormMain.compet.organisation.orgaSansPalmes.nbLignes, FormMain.compet.organisation.bordDuBassin, FormMain.compet.organisation, FormMain.compet.organisation.orgaSansPalmes);
                addSerie("Dynamique sans palmes", compListH,1, series.Count(s => s.eprName == "Dynamique sans palmes") + 1, FormMain.compet.organisation.orgaSansPalmes.numPerso, FormMain.compet.organisation.orgaSansPalmes.nbLignes, FormMain.compet.organisation.bordDuBassin, FormMain.compet.organisation, FormMain.compet.organisation.orgaSansPalmes);
            }
            else
            {
                addSerie("Dynamique sans palmes", compList,1, 1, FormMain.compet.organisation.orgaSansPalmes.numPerso, FormMain.compet.organisation.orgaSansPalmes.nbLignes, FormMain.compet.organisation.bordDuBassin, FormMain.compet.organisation, FormMain.compet.organisation.orgaSansPalmes);
            }
        }

	    /// <summary>
	    /// One builder serves both relay lengths. The OrganisationMode passed in decides the label,
	    /// so the `eprName` and the settings stay consistent.
	    /// </summary>
	    private void ComputeSixteenXSeries(List<Competiteur> compList, List<Competiteur> compListF, List<Competiteur> compListH, OrganisationMode organisationMode)
        {
            string label = "16x25";
            // This is a comparison with `==`, not a name check. Any mode other than `orga16x50`,
            // including `orga100m`, is labelled "16x25".
            if(organisationMode == FormMain.compet.organisation.orga16x50)
            {
                label = "16x50";
            }

            if (organisation.serieHommeFemme)
            {
                addSerie(label, compListF,1, 1, organisationMode.numPerso, organisationMode.nbLignes, FormMain.compet.organisation.bordDuBassin, FormMain.compet.organisation, organisationMode);
                addSerie(label, compListH,1, series.Count(s => s.eprName == label) + 1, organisationMode.numPerso, organisationMode.nbLignes, FormMain.compet.organisation.bordDuBassin, FormMain.compet.organisation, organisationMode);
            }
            else
            {
				addSerie(label, compList,1, 1, organisationMode.numPerso, organisationMode.nbLignes, FormMain.compet.organisation.bordDuBassin, FormMain.compet.organisation, organisationMode);
			}
        }

        /// <summary>
        /// This follows the same women-then-men numbering as the Statique builder, with the 100m
        /// settings. The 50 m pool check is done by the caller.
        /// </summary>
        private void calculateSeries100m(List<Competiteur> compList, List<Competiteur> compListF, List<Competiteur> compListH)
        {
            if (organisation.serieHommeFemme)
            {
                addSerie("100m Apnée", compListF,1, 1, FormMain.compet.organisation.orga100m.numPerso, FormMain.compet.organisation.orga100m.nbLignes, FormMain.compet.organisation.bordDuBassin, FormMain.compet.organisation, FormMain.compet.organisation.orga100m);
                addSerie("100m Apnée", compListH,1, series.Count(s => s.eprName == "100m Apnée") + 1, FormMain.compet.organisation.orga100m.numPerso, FormMain.compet.organisation.orga100m.nbLignes, FormMain.compet.organisation.bordDuBassin, FormMain.compet.organisation, FormMain.compet.organisation.orga100m);
            }
            else
            {
                addSerie("100m Apnée", compList,1, 1, FormMain.compet.organisation.orga100m.numPerso, FormMain.compet.organisation.orga100m.nbLignes, FormMain.compet.organisation.bordDuBassin, FormMain.compet.organisation, FormMain.compet.organisation.orga100m);
            }
        }

        /// <summary>
        /// Fills heats of up to `nbLignes` swimmers in list order, starting at heat `serie` with
        /// lane counter `ligne`, and appends each completed heat to `series`. `strNumPerso` is a
        /// comma-separated lane order: position n gives the lane for the n-th swimmer of a heat.
        /// The final, partial heat may be moved to other lanes.
        /// </summary>
        private void addSerie(String eprName, List<Competiteur> compList, int ligne, int serie, String strNumPerso, int nbLignes, Boolean bordBassin, Organisation orga, OrganisationMode orgaMode)
        {
            // A discipline with no date or no heat start time produces no heats at all, so its
            // split-by-sex numbering and its calculated flag are not backed by any heat.
            if (orgaMode.date == "" || orgaMode.passageSerie == "") return;
            int i = 0;

            // The last heat of this call is found later by comparing `serie - baseSerie` with
            // `nombreSeries`, so the last-heat test stays correct when numbering starts above 1.
            int baseSerie = serie - 1;

            int[] listLignes = new int[nbLignes];
            Boolean validPerso = false;

            // The built-in lane orders exist only for 16x25, 16x50 and 100m, and only for 1 to 10
            // lanes. Other disciplines, or more lanes, keep whatever string was given.
            if (strNumPerso == "" || (strNumPerso != "" && strNumPerso.Split(',').Length != nbLignes))
            {
                switch (eprName)
                {
                    case "16x25":
                    case "16x50":
                    case "100m Apnée":
                        switch (nbLignes)
                        {
                            case 1:
                                strNumPerso = "2";
                                break;
                            case 2:
                                strNumPerso = "3,2";
                                break;
                            case 3:
                                strNumPerso = "1,3,2";
                                break;
                            case 4:
                                strNumPerso = "4,1,3,2";
                                break;
                            case 5:
                                strNumPerso = "5,1,4,2,3";
                                break;
                            case 6:
                                strNumPerso = "6,1,5,2,4,3";
                                break;
                            case 7:
                                strNumPerso = "7,1,6,2,5,3,4";
                                break;
                            case 8:
                                strNumPerso = "8,1,7,2,6,3,5,4";
                                break;
                            case 9:
                                strNumPerso = "9,1,8,2,7,3,6,4,5";
                                break;
                            case 10:
                                strNumPerso = "10,1,9,2,8,3,7,4,6,5";
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
            // The lane order is accepted only if it has exactly `nbLignes` entries and every entry
            // parses as an integer.
            if (strNumPerso != "")
            {
                String[] arrayLignes = strNumPerso.Split(',');
                if (arrayLignes.Length == nbLignes)
                {
                    i = 0;
                    foreach (String s in arrayLignes)
                    {
                        if (int.TryParse(s, out listLignes[i]))
                        {
                            i++;
                        }
                        else break;
                    }
                    // For example, "2,x,1" with 3 lanes stops at `i` = 1. The array is reset,
                    // `validPerso` stays false, and lanes are then given in order 1, 2, 3.
                    if (i < nbLignes)
                    {
                        listLignes = new int[nbLignes];
                    }
                    else
                    {
                        validPerso = true;
                    }
                }
            }

            // For example, 10 swimmers in 4 lanes give 3 heats, with 2 swimmers in the last one.
            // An empty list gives 0 heats and a remainder equal to `nbLignes`, so no partial-heat
            // handling applies.
            int nombreSeries = (int)Math.Ceiling((Double)compList.Count / nbLignes);
            int nbResteSerie = compList.Count - nbLignes * (nombreSeries - 1);
            List<int> listLignesBdb = new List<int>();

            // `listLignesBdb` holds the lanes for the final, partial heat. Each discipline group
            // fills it differently, and Statique leaves it empty.
            switch (eprName)
            {
                case "16x25":
                case "16x50":
                case "100m Apnée":
                    // This takes the last nbResteSerie entries of the lane order and uses them for
                    // the final, partial heat. With "4,1,3,2" and 3 swimmers left, the lanes are
                    // 1, 3 and 2. Without a valid lane order, for example with more than 10 lanes,
                    // the lanes are 1, 2, 3 in sequence.
                    for (int k = nbLignes - nbResteSerie; k < nbLignes; k++)
                    {
                        listLignesBdb.Add(validPerso ? listLignes[k] : listLignesBdb.Count + 1);
                    }
                    break;
                case "Statique":
                    break;
                default:
                    // Pairs positions from both ends of the lane order. With 4 lanes and no valid
                    // order, k = 0..2 gives [1,4,2,3,3,2]. With 5 lanes it gives [1,5,2,4,3,3].
                    // Only the first `nbLignes` entries are ever read.
                    for (int k = 0; k <= (nbLignes / 2); k++)
                    {
                        if (validPerso)
                        {
                            listLignesBdb.Add(listLignes[k]);
                            listLignesBdb.Add(listLignes[nbLignes - (k + 1)]);
                        }
                        else
                        {
                            listLignesBdb.Add(k + 1);
                            listLignesBdb.Add(nbLignes - k);
                        }
                    }
                    // This paired order replaces `listLignes` and is marked valid, so for dynamic
                    // disciplines it sets the lanes of every heat, not only the last. With 4
                    // lanes, swimmers 1 to 4 go to lanes 1, 4, 2, 3.
                    validPerso = true;
                    listLignes = listLignesBdb.ToArray();
                    break;
            }

            Serie s1 = new Serie();
            s1.eprName = eprName;
            s1.numSerie = serie;
            // Every heat gets the same timing arguments. `numSerie` is set before each `setHeures`
            // call, so the heat number is already in place.
            s1.setHeures(orgaMode.getHeurePassageSerie1(), orgaMode.echauffement, orgaMode.appel, orgaMode.tempEntreSeries, orga.appelDansEchauffement);
            foreach (Competiteur c in compList)
            {
                // When the lane counter passes the lane count, the current heat is complete. It is
                // stored, and a new heat with the next number starts back at lane 1.
                if (ligne > orgaMode.nbLignes)
                {
                    ligne = 1;
                    serie++;
                    series.Add(s1);
                    s1 = new Serie();
                    s1.eprName = eprName;
                    s1.numSerie = serie;
                    s1.setHeures(orgaMode.getHeurePassageSerie1(), orgaMode.echauffement, orgaMode.appel, orgaMode.tempEntreSeries, orga.appelDansEchauffement);
                }

                Performance p = new Performance();
                p.comp = c;

                // With a valid order, the lane counter is an index into it: `ligne` 1 reads the
                // first entry. Without one, the counter itself is the lane.
                if (validPerso)
                {
                    p.ligne = listLignes[ligne-1];
                }
                else
                {
                    p.ligne = ligne;
                }

                p.serie = serie;

                // In the last, partial heat, when swimming from the pool edge is set, swimmers are
                // moved to the lanes in listLignesBdb. The 16x and 100m disciplines are excluded
                // here because the next branch handles them. Statique, which leaves listLignesBdb
                // empty, keeps its lanes.
                if ((serie - baseSerie == nombreSeries) & (bordBassin) && (nbResteSerie < nbLignes) && (eprName != "16x25" && eprName != "16x50" && eprName != "100m Apnée" && eprName != "Statique"))
                {
                    // For dynamic disciplines, `listLignes` already holds this same sequence, so
                    // this branch gives the same lane as the assignment above.
                    p.ligne = listLignesBdb[ligne - 1];
                }
                else if ((serie - baseSerie == nombreSeries) && (nbResteSerie < nbLignes))
                {
                    switch (eprName)
                    {
                        case "16x25":
                        case "16x50":
                        case "100m Apnée":
                            p.ligne = listLignesBdb[ligne-1];
                            break;
                        default:
                            break;
                    }
                }
                s1.listPerformances.Add(p);
                ligne++;
            }
            // The last heat is added only if it holds a swimmer, so an empty competitor list adds
            // no heat at all.
            if (s1.listPerformances.Count > 0)
            {
                series.Add(s1);
            }
        }

        /// <summary>
        /// Starts from a new Competiteur and takes the first competitor whose birth date is later
        /// than the current pick. Ties keep the earlier one in the list. With no competitors, the
        /// text is built from that freshly constructed object.
        /// </summary>
        public string getYoungest()
        {
            Competiteur yc = new Competiteur();
            foreach(Competiteur c in this.competiteurs)
            {
                // The blank starting pick is replaced by the first competitor. A competitor whose
                // DateNaissance is DateTime.MinValue is replaced by the next one in the list.
                if( yc.DateNaissance == DateTime.MinValue)
                {
                    yc = c;
                }
                if(yc.DateNaissance < c.DateNaissance)
                {
                    yc = c;
                }
            }
            // The result has the form "Nom Prenom : N ans", with N taken from `getAge` on the
            // chosen competitor.
            return yc.Nom + " " + yc.Prenom + " : " + yc.getAge().ToString() + " ans";
        }

        /// <summary>
        /// Uses the same blank start as getYoungest. Only an earlier birth date replaces the current
        /// pick.
        /// </summary>
        public string getOldest()
        {
            Competiteur yc = new Competiteur();
            foreach (Competiteur c in this.competiteurs)
            {
                if (yc.DateNaissance == DateTime.MinValue)
                {
                    yc = c;
                }
                if (yc.DateNaissance > c.DateNaissance)
                {
                    yc = c;
                }
            }
            // The output format is the same as getYoungest's, built from the competitor with the
            // earliest birth date.
            return yc.Nom + " " + yc.Prenom + " : " + yc.getAge().ToString() + " ans";
        }

        /// <summary>
        /// Lists every competitor whose day and month of birth match the competition's. The year is
        /// ignored, and someone born on 29 February matches only when the competition falls on that
        /// day.
        /// </summary>
        public List<String> getBirthday()
        {
            List<String> compStr = new List<string>();
            foreach (Competiteur c in this.competiteurs)
            {
                if (c.DateNaissance.ToString("dd/MM") == this.date.ToString("dd/MM"))
                {
                    compStr.Add(c.Nom + " " + c.Prenom);
                }
            }


            return compStr;
        }

        /// <summary>
        /// Counts distinct club names as exact strings, so two clubs with the same name count once
        /// and names differing only in case count twice. The counter always equals the size of the
        /// `clubs` list.
        /// </summary>
        public int getNbClubs()
        {
            int nbClubs = 0;
            List<String> clubs = new List<string>();
            foreach (Competiteur c in this.competiteurs)
            {
                if (!clubs.Contains(c.Club.Name.ToString()))
                {
                    clubs.Add(c.Club.Name.ToString());
                    nbClubs += 1;
                }
            }
            return nbClubs;
        }

        public int getNbNageurs()
        {
            return this.competiteurs.Count;
        }

        /// <summary>
        /// Only the exact value "H" is counted, so a competitor with any other Sexe value is
        /// counted by neither this method nor getNbFemmes.
        /// </summary>
        public int getNbHommes()
        {
            return this.competiteurs.Where(c => ( c.Sexe == "H")).Count();
        }

        public int getNbFemmes()
        {
            return this.competiteurs.Where(c => (c.Sexe == "F")).Count();
        }

        /// <summary>
        /// Returns the date string of the scheduled discipline with the lowest `ordreChrono`,
        /// counting only disciplines that have both a date and a heat start time. When two share a
        /// position, the one tested first keeps it. If no discipline qualifies, First() throws
        /// InvalidOperationException.
        /// </summary>
        public String getDateStart()
        {
            Dictionary<int, string> dict = new Dictionary<int, string>();

            if (this.organisation.orgaStatique.date != "" && this.organisation.orgaStatique.passageSerie != "" && !dict.ContainsKey(this.organisation.orgaStatique.ordreChrono))
            {
                dict.Add(this.organisation.orgaStatique.ordreChrono, this.organisation.orgaStatique.date);
            }
            if (this.organisation.orgaDyn.date != "" && this.organisation.orgaDyn.passageSerie != "" && !dict.ContainsKey(this.organisation.orgaDyn.ordreChrono))
            {
                dict.Add(this.organisation.orgaDyn.ordreChrono, this.organisation.orgaDyn.date);
            }
            if (this.organisation.orgaDynBi.date != "" && this.organisation.orgaDynBi.passageSerie != "" && !dict.ContainsKey(this.organisation.orgaDynBi.ordreChrono))
            {
                dict.Add(this.organisation.orgaDynBi.ordreChrono, this.organisation.orgaDynBi.date);
            }
            if (this.organisation.orgaSansPalmes.date != "" && this.organisation.orgaSansPalmes.passageSerie != "" && !dict.ContainsKey(this.organisation.orgaSansPalmes.ordreChrono))
            {
                dict.Add(this.organisation.orgaSansPalmes.ordreChrono, this.organisation.orgaSansPalmes.date);
            }
            if (this.organisation.orga16x25.date != "" && this.organisation.orga16x25.passageSerie != "" && !dict.ContainsKey(this.organisation.orga16x25.ordreChrono))
            {
                dict.Add(this.organisation.orga16x25.ordreChrono, this.organisation.orga16x25.date);
            }
            if (this.organisation.orga16x50.date != "" && this.organisation.orga16x50.passageSerie != "" && !dict.ContainsKey(this.organisation.orga16x50.ordreChrono))
            {
                dict.Add(this.organisation.orga16x50.ordreChrono, this.organisation.orga16x50.date);
            }
            if (this.organisation.orga100m.date != "" && this.organisation.orga100m.passageSerie != "" && !dict.ContainsKey(this.organisation.orga100m.ordreChrono))
            {
                dict.Add(this.organisation.orga100m.ordreChrono, this.organisation.orga100m.date);
            }
            // The dates are returned as stored text. The lowest schedule position is picked, not
            // the earliest date.
            return dict.OrderBy(x => x.Key).First().Value;
        }

        /// <summary>
        /// The season rolls over on 15 September. A competition on 15 September of year Y, or later
        /// in that year, gives Y+1. On 14 September it gives Y.
        /// </summary>
        public int getYearSeason()
        {
            // This copy keeps only the year, month and day of `date`, so the time of day plays no
            // part.
            DateTime temp = new DateTime(this.date.Year, this.date.Month, this.date.Day);
            if (temp.Month >= 9)
            {
                if ((temp.Month == 9 && temp.Day >= 15) || (temp.Month > 9))
                {
                    temp = temp.AddYears(1);
                }
            }

            return temp.Year;
        }

        /// <summary>
        /// Counts the disciplines whose `isTrialActivated` is set. With `teamTrials` true, only
        /// Statique, Dynamique and Dynamique sans palmes are counted, so the result ranges from 0
        /// to 3 instead of 0 to 7.
        /// </summary>
        public int GetNumberOfActivatedTrials(Boolean teamTrials)
        {
            int count = 0;

            if (FormMain.compet.organisation.orgaStatique.isTrialActivated)
                count++;
            if (FormMain.compet.organisation.orgaDyn.isTrialActivated)
                count++;
            if (FormMain.compet.organisation.orgaSansPalmes.isTrialActivated)
                count++;
            if (!teamTrials)
            {
                if (FormMain.compet.organisation.orgaDynBi.isTrialActivated)
                    count++;
                if (FormMain.compet.organisation.orga16x25.isTrialActivated)
                    count++;
                if (FormMain.compet.organisation.orga16x50.isTrialActivated)
                    count++;
                if (FormMain.compet.organisation.orga100m.isTrialActivated)
                    count++;
            }

            return count;
        }

        /// <summary>
        /// Returns discipline names in a fixed order, spelled exactly as the `eprName` values. With
        /// `allTrials` true, all seven names are returned whatever their activation state.
        /// </summary>
        public List<String> GetActivatedTrialsList(Boolean allTrials)
        {
            List<String> disciplineList = new List<String>();
            if (allTrials || FormMain.compet.organisation.orgaStatique.isTrialActivated)
                disciplineList.Add("Statique");
            if (allTrials || FormMain.compet.organisation.orgaDyn.isTrialActivated)
                disciplineList.Add("Dynamique");
            if (allTrials || FormMain.compet.organisation.orgaDynBi.isTrialActivated)
                disciplineList.Add("Dynamique Bi");
            if (allTrials || FormMain.compet.organisation.orgaSansPalmes.isTrialActivated)
                disciplineList.Add("Dynamique sans palmes");
            if (allTrials || FormMain.compet.organisation.orga16x25.isTrialActivated)
                disciplineList.Add("16x25");
            if (allTrials || FormMain.compet.organisation.orga16x50.isTrialActivated)
                disciplineList.Add("16x50");
            if (allTrials || FormMain.compet.organisation.orga100m.isTrialActivated)
                disciplineList.Add("100m Apnée");

            return disciplineList;
        }

        /// <summary>
        /// Builds a fresh map from each discipline name to its schedule position on every call, so
        /// it reflects the current settings. The keys must match the names used in the switches and
        /// in `eprName`.
        /// </summary>
        private Dictionary<String, int> GetTrialsOrder()
        {
            return new Dictionary<string, int>() { { "Statique", FormMain.compet.organisation.orgaStatique.ordreChrono }, { "Dynamique", FormMain.compet.organisation.orgaDyn.ordreChrono }, { "Dynamique Bi", FormMain.compet.organisation.orgaDynBi.ordreChrono }, { "Dynamique sans palmes", FormMain.compet.organisation.orgaSansPalmes.ordreChrono }, { "16x25", FormMain.compet.organisation.orga16x25.ordreChrono }, { "16x50", FormMain.compet.organisation.orga16x50.ordreChrono }, { "100m Apnée", FormMain.compet.organisation.orga100m.ordreChrono } };
        }
    }

}

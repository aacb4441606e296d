/*
 * Writes competition results to a semicolon-separated CSV file with one row per performance, then
 * opens it. generate creates the writer through initFile, which also writes the header. For each
 * requested event and each category, ordered by ascending AgeMin, it gathers the women's and then
 * the men's performances from every series of that event. Each non-empty group goes to
 * addResultats, which sorts it, assigns places and hands each row to printResult, while getResult
 * supplies the value that decides ties. All writing goes through the shared _file writer, so
 * closeFile, which also opens the result, comes last.
 */
using GalreVel.Classes;
using CsvHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GalreVel.Services
{
    class CmasCsv
    {
        /// <summary>
        /// File name only; initFile and closeFile both combine it with Tools.repFiles and
        /// Tools.repCompet, so they point at the same file.
        /// </summary>
        string _filename = "CMAS.csv";
        #region fichier compétition
        /// <summary>
        /// Writer shared by every write method; it exists only between initFile and closeFile, so
        /// those methods can only write during generate.
        /// </summary>
        System.IO.StreamWriter _file;

        /// <summary>
        /// Each name in _eprNames is matched exactly against Serie.eprName and against the event
        /// names in addResultats and printResult; a name that matches none of the latter yields no
        /// rows.
        /// </summary>
        public void generate(List<string> _eprNames)
        {
            initFile();
            try
            {
                List<Performance> _performances = new List<Performance>();
                foreach (string eprName in _eprNames)
                {
                    // A competitor is grouped by comparing getCategorie(-1, false) with the
                    // category Name, so the women's and men's blocks of one category end up next
                    // to each other.
                    foreach (Categorie _cat in FormMain.compet.categories.Distinct().OrderBy(c => c.AgeMin))
                    {
                        // The list is reused for both genders, so it is cleared before each
                        // collection.
                        _performances.Clear();
                        foreach (Serie _serie in FormMain.compet.series.Where(s => s.eprName == eprName))
                        {
                            foreach (Performance _perf in _serie.listPerformances.Where(pp => pp.comp.Sexe == "F" && pp.comp.getCategorie(-1, false) == _cat.Name))
                            {
                                _performances.Add(_perf);
                            }
                        }
                        if (_performances.Count() > 0)
                        {
                            addResultats(eprName, _cat, _performances, true);
                        }

                        _performances.Clear();
                        foreach (Serie _serie in FormMain.compet.series.Where(s => s.eprName == eprName))
                        {
                            foreach (Performance p in _serie.listPerformances.Where(pp => pp.comp.Sexe == "H" && pp.comp.getCategorie(-1, false) == _cat.Name))
                            {
                                _performances.Add(p);
                            }
                        }
                        if (_performances.Count() > 0)
                        {
                            addResultats(eprName, _cat, _performances);
                        }
                    }
                }
                closeFile();
            }
            finally
            {
                // Also closes the file when an entry fails, so it is not left open and locked;
                // after closeFile this does nothing.
                _file.Dispose();
            }
        }

        private void initFile()
        {
            // Overwrites any existing file because append is false; Encoding.UTF8 makes
            // StreamWriter start the file with a byte order mark.
            _file = new System.IO.StreamWriter(System.IO.Path.Combine(Tools.repFiles, Tools.repCompet, _filename), false, Encoding.UTF8);
            generateHeader();
        }

        private void generateHeader()
        {
            // Ten columns, in the same order as the values printResult joins.
            _file.WriteLine(
                "Event;" +
                "Rank;" +
                "Surname;" +
                "Name;" +
                "Date of birth;" +
                "Gender;" +
                "Category;" +
                "Nationality;" +
                "Club;" +
                "Performance"
                );
        }

        private void addResultats(string eprName, Categorie cat, List<Performance> listPerformance, bool women = false)
        {
            // Standard competition ranking, where a new result moves the place past all tied
            // entries. For results 50, 50 and 40, the first gets 0+1+0 = 1; the second ties, so
            // _ex_aequo becomes 1 and it keeps place 1; the third gets 1+1+1 = 3.
            int _place = 0;
            int _ex_aequo = 0;
            // Starts at -1 so the first performance opens place 1, unless its result is itself -1.
            float _result = -1;

            //TRI
            List<Performance> _listeTri = new List<Performance>();
            // Domestic competitors sort before foreign ones (false before true), and active before
            // inactive within each; places keep counting across both groups. An event name not
            // listed leaves the list empty, and no rows are written.
            switch (eprName)
            {
                case "Statique":
                    // Static apnea: longest retained time first.
                    _listeTri = listPerformance.OrderBy(x => x.comp.ForeignCompetitor).ThenByDescending(p2 => p2.isActive).ThenByDescending(p2 => p2.tpsRetenu.TimeOfDay).ToList();
                    break;
                case "16x25":
                case "16x50":
                case "100m Apnée":
                    // Speed events: the fastest time first.
                    _listeTri = listPerformance.OrderBy(x => x.comp.ForeignCompetitor).ThenByDescending(p2 => p2.isActive).ThenBy(p2 => p2.tpsRetenu.TimeOfDay).ToList();
                    break;
                case "Dynamique":
                case "Dynamique Bi":
                case "Dynamique sans palmes":
                    // Distance events: longest retained distance first.
                    _listeTri = listPerformance.OrderBy(x => x.comp.ForeignCompetitor).ThenByDescending(p2 => p2.isActive).ThenByDescending(p2 => p2.distanceRetenue).ToList();
                    break;
            }

            List<Performance> _inactiveList = new List<Performance>();
            foreach (Performance p in _listeTri)
            {
                // An active performance whose retained time is under 1,000,000 ticks (0.1 s) is
                // held back instead of being ranked in sorted order.
                if (p.tpsRetenu.TimeOfDay.Ticks < 1000000 && p.isActive)
                {
                    _inactiveList.Add(p);
                    continue;
                }

                // Held-back performances are written just before the next inactive performance, so
                // they rank after the active ones before it.
                if (!p.isActive)
                {
                    foreach (Performance inactiveNageurP in _inactiveList)
                    {
                        if (getResult(inactiveNageurP, eprName) != _result)
                        {
                            _place = _place + 1 + _ex_aequo;
                            _ex_aequo = 0;
                            _result = getResult(inactiveNageurP, eprName);
                        }
                        else
                        {
                            _ex_aequo++;
                        }
                        printResult(inactiveNageurP, _place, eprName, cat, women);
                    }
                    _inactiveList.Clear();
                }

                //TRAITEMENT
                if (getResult(p, eprName) != _result)
                {
                    // Ties are detected by getResult and not by the sort key, so two entries
                    // sorted apart still share a place when their results are equal.
                    _place = _place + 1 + _ex_aequo;
                    _ex_aequo = 0;
                    _result = getResult(p, eprName);
                }
                else
                {
                    _ex_aequo++;
                }
                printResult(p, _place, eprName, cat, women);
            }

            // When no inactive performance follows them, held-back entries are written at the end.
            if (_inactiveList.Count() > 0)
            {
                foreach (Performance p in _inactiveList)
                {
                    if (getResult(p, eprName) != _result)
                    {
                        _place = _place + 1 + _ex_aequo;
                        _ex_aequo = 0;
                        _result = getResult(p, eprName);
                    }
                    else
                    {
                        _ex_aequo++;
                    }
                    printResult(p, _place, eprName, cat, women);
                }
                _inactiveList.Clear();
            }
        }

        /// <summary>
        /// Returns the value compared for ties: points for static and distance events, the retained
        /// time in ticks (as float) for speed events, and 0 for any other name.
        /// </summary>
        private float getResult(Performance p, string eprName)
        {
            switch (eprName)
            {
                case "Statique":
                case "Dynamique":
                case "Dynamique Bi":
                case "Dynamique sans palmes":
                    return p.points;
                case "16x25":
                case "16x50":
                case "100m Apnée":
                    return p.tpsRetenu.TimeOfDay.Ticks;
                default:
                    return 0;
            }
        }

        private void printResult(Performance p, int place, string eprName, Categorie cat, bool women)
        {
            //utils
            string gender = women ? "Women" : "Men";
            // Foreign nationality is the country's first three characters in upper case; a country
            // shorter than three characters makes Substring throw, and the finally block in
            // generate then closes the file.
            string nat = p.comp.ForeignCompetitor ? p.comp.CountryForeignCompetitor.Substring(0, 3).ToUpper() : "FRA";
            // The place is shown only for an active, non-DQ performance with a positive time or
            // distance; all others get "/", although they still advanced the place counter in
            // addResultats.
            string rank = (p.isActive && p.penalite != "DQ" && (p.tpsRetenu.Ticks > 0 || p.distanceRetenue > 0) ? place.ToString() : "/");

            //result
            string performance = "";
            string eprCode = "";
            switch (eprName)
            {
                case "Statique":
                    eprCode = "STA";
                    // Custom format mm:ss:ff gives minutes, seconds and hundredths, so 4 min 32.57
                    // s becomes 04:32:57.
                    performance = p.isActive ? p.tpsRetenu.ToString("mm:ss:ff") : "DQ";
                    break;
                case "Dynamique":
                    eprCode = "DYN";
                    // Distance is rounded to two decimals and padded to three integer digits, so
                    // 75.5 becomes 075.50.
                    performance = p.isActive ? string.Format("{0:000.00}", Math.Round(p.distanceRetenue, 2)) : "DQ";
                    break;
                case "Dynamique Bi":
                    eprCode = "DYN-BF";
                    performance = p.isActive ? string.Format("{0:000.00}", Math.Round(p.distanceRetenue, 2)) : "DQ";
                    break;
                case "Dynamique sans palmes":
                    eprCode = "DNF";
                    performance = p.isActive ? string.Format("{0:000.00}", Math.Round(p.distanceRetenue, 2)) : "DQ";
                    break;

                case "16x25":
                    // The code carries the configured number of lengths, so 16 lengths gives SPEED
                    // 16x25.
                    eprCode = "SPEED " + FormMain.compet.organisation.orga16x25.nbLongueursEndurance + "x25";
                    performance = p.isActive ? p.tpsRetenu.ToString("mm:ss:ff") : "DQ";
                    break;
                case "16x50":
                    eprCode = "SPEED " + FormMain.compet.organisation.orga16x50.nbLongueursEndurance + "x50";
                    performance = p.isActive ? p.tpsRetenu.ToString("mm:ss:ff") : "DQ";
                    break;
                case "100m Apnée":
                    eprCode = "SPEED 2x50";
                    performance = p.isActive ? p.tpsRetenu.ToString("mm:ss:ff") : "DQ";
                    break;
            }
            // Values are joined with ";" as they are, without quoting; the "/" in the date format
            // is the current culture's date separator.
            _file.WriteLine(
                    eprCode + ";" +
                    rank + ";" +
                    p.comp.Nom + ";" +
                    p.comp.Prenom + ";" +
                    p.comp.DateNaissance.ToString("dd/MM/yyyy") + ";" +
                    gender + ";" + cat.CmasName + ";" +
                    nat + ";" +
                    p.comp.Club.Name + ";" +
                    performance
                    );
        }

        private void closeFile()
        {
            // Flush and Close write out all buffered rows before the file is opened below.
            _file.Flush();
            _file.Close();
            _file.Dispose();
            // Opens the finished file with the program the desktop associates with .csv; it must come
            // after Close so the content is fully written.
            Tools.openFile(System.IO.Path.Combine(Tools.repFiles, Tools.repCompet, _filename));
        }
        #endregion
    }
}

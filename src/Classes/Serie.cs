/*
 * Represents one heat of a trial: its trial name, number, performances and three computed times.
 * setHeures derives the start, call and warm-up times from the first heat's start. For dynamic
 * trials it reads FormMain.compet.series, so earlier heats must already hold their performances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace GalreVel.Classes
{
    [ProtoContract(Name = "Serie")]
    [ProtoInclude(7001, typeof(Performance))]
    public class Serie
    {
        [ProtoMember(1, IsRequired = false, Name = "eprName", DataFormat = DataFormat.Default)]
        public string eprName { get; set; }

        [ProtoMember(2, IsRequired = false, Name = "heureDepartSerie", DataFormat = DataFormat.Default)]
        public DateTime heureDepartSerie { get; set; }

        [ProtoMember(3, IsRequired = false, Name = "heureAppelSerie", DataFormat = DataFormat.Default)]
        public DateTime heureAppelSerie { get; set; }

        [ProtoMember(4, IsRequired = false, Name = "heureEchauffement", DataFormat = DataFormat.Default)]
        public DateTime heureEchauffement { get; set; }

        [ProtoMember(5, IsRequired = false, Name = "numSerie", DataFormat = DataFormat.Default)]
        public int numSerie { get; set; } = 1;

        [ProtoMember(6, IsRequired = false, Name = "listPerformances", DataFormat = DataFormat.Default)]
        public List<Performance> listPerformances { get; set; } = new List<Performance>();

        public Serie()
        {
        }

        public void setHeures(DateTime heureSerie1, float tpsEchauffement, float tpsAppel, float tpsEntreSerie, bool appelDansEchauffement)
        {
            // By default the spacing is per heat: with the first heat at 14:00 and 5 minutes
            // between heats, heat 3 starts at 14:10.
            this.heureDepartSerie = heureSerie1.AddMinutes(tpsEntreSerie * (this.numSerie - 1));

            // For trial names containing "dynamique" (any case) the spacing is per performance
            // instead: two earlier heats of 4 performances each put this heat 8 × 5 = 40 minutes
            // after the first.
            if (this.eprName.ToLower().IndexOf("dynamique") > -1)
            {
                int nbPerf = 0;
                IEnumerable<Serie> s = FormMain.compet.series.Where(serie => serie.eprName == eprName && serie.numSerie < numSerie);
                foreach (Serie serie in s)
                    nbPerf += serie.listPerformances.Count;

                this.heureDepartSerie = heureSerie1.AddMinutes(tpsEntreSerie * nbPerf);
            }
            this.heureAppelSerie = this.heureDepartSerie.AddMinutes(-tpsAppel);
            // The warm-up counts back from the start when the call falls within it, and otherwise
            // from the call time.
            if (appelDansEchauffement)
                this.heureEchauffement = this.heureDepartSerie.AddMinutes(-tpsEchauffement);
            else
                this.heureEchauffement = this.heureAppelSerie.AddMinutes(-tpsEchauffement);
        }
    }
}

/*
 * Stores one trial's organisation settings as a protobuf-net contract: line count, pool length,
 * first-heat time, gaps between heats, call and warm-up durations and the number of endurance
 * lengths. getHeurePassageSerie1 joins the day taken from `date` with the "HH:MM" text in
 * `passageSerie` to give the first heat's start. IsDefinedPoolLength tells whether
 * `longueurBassin` is one of the fixed pool lengths. Property initializers supply the defaults,
 * and the constructor then overrides ordreChrono and tempEntreSeries with its arguments.
 */
using GalreVel.Classes;
using System;
using System.Linq;
using ProtoBuf;

namespace GalreVel.Classes
{
    [ProtoContract(Name = "OrganisationMode")]
    public class OrganisationMode
    {
        /// <summary>
        /// These are the pool lengths IsDefinedPoolLength accepts, compared as exact text; the
        /// default "OUI" in longueurBassin is not among them, so a fresh instance reports false.
        /// </summary>
        private readonly string[] _definedPoolLength = { "50", "25" };

        [ProtoMember(1, IsRequired = false, Name = "nbLignes", DataFormat = DataFormat.Default)]
        public int nbLignes { get; set; } = 4;

        [ProtoMember(2, IsRequired = false, Name = "numPerso", DataFormat = DataFormat.Default)]
        public string numPerso { get; set; } = "";

        [ProtoMember(3, IsRequired = false, Name = "longueurBassin", DataFormat = DataFormat.Default)]
        public string longueurBassin { get; set; } = "OUI";

        [ProtoMember(4, IsRequired = false, Name = "ordreChrono", DataFormat = DataFormat.Default)]
        public int ordreChrono { get; set; } = 1;

        [ProtoMember(5, IsRequired = false, Name = "lieu", DataFormat = DataFormat.Default)]
        public string lieu { get; set; } = "";

        [ProtoMember(6, IsRequired = false, Name = "date", DataFormat = DataFormat.Default)]
        public string date { get; set; } = "";

        [ProtoMember(7, IsRequired = false, Name = "passageSerie", DataFormat = DataFormat.Default)]
        public string passageSerie { get; set; } = "";

        [ProtoMember(8, IsRequired = false, Name = "tempEntreSeries", DataFormat = DataFormat.Default)]
        public int tempEntreSeries { get; set; } = 5;

        [ProtoMember(9, IsRequired = false, Name = "appel", DataFormat = DataFormat.Default)]
        public int appel { get; set; } = 5;

        [ProtoMember(10, IsRequired = false, Name = "echauffement", DataFormat = DataFormat.Default)]
        public int echauffement { get; set; } = 30;

        [ProtoMember(11, IsRequired = false, Name = "isTrialActivated", DataFormat = DataFormat.Default)]
        public bool isTrialActivated { get; set; }

        [ProtoMember(12, IsRequired = false, Name = "nbLongueursEndurance", DataFormat = DataFormat.Default)]
        public int nbLongueursEndurance { get; set; } = 16;

        public OrganisationMode(int ordreChrono = 1, int tempEntreSeries = 5)
        {
            this.ordreChrono = ordreChrono;
            this.tempEntreSeries = tempEntreSeries;
        }

        public DateTime getHeurePassageSerie1()
        {
            // "14:30" splits into two parts; an empty or colon-less value gives one part, and the
            // date at midnight is returned below.
            string[] tabPassage = this.passageSerie.Split(':');
            object o = Tools.ConvertBack(this.date);
            DateTime d = DateTime.MinValue;

            // The converter's result counts as failed when its text is "False"; in that case d
            // stays DateTime.MinValue.
            if (o.ToString() != "False")
            {
                d = (DateTime)o;
                // Subtracting each time component in turn leaves midnight of the same day.
                d = d.AddHours(d.Hour * -1);
                d = d.AddMinutes(d.Minute * -1);
                d = d.AddSeconds(d.Second * -1);
                d = d.AddMilliseconds(d.Millisecond * -1);
            }

            if (tabPassage.Length != 2)
                return d;

            int h = 0, m = 0;

            // A failed parse leaves 0, so "ab:15" gives 00:15; hours above 23 or minutes above 59
            // make the DateTime constructor throw.
            int.TryParse(tabPassage[0], out h);
            int.TryParse(tabPassage[1], out m);

            return new DateTime(d.Year, d.Month, d.Day, h, m, 0);
        }

        public bool IsDefinedPoolLength()
        {
            return this._definedPoolLength.Contains(this.longueurBassin);
        }
    }
}

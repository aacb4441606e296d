using ProtoBuf;

namespace GalreVel.Classes
{
    /// <summary>
    /// Only tagged members are stored; tags go up to 21 out of order, so a new member needs an
    /// unused tag, not the next one in file order.
    /// </summary>
    [ProtoContract(Name = "Organisation", ImplicitFields = ImplicitFields.None )]
    public class Organisation
    {
        [ProtoMember(1)]
        public string niveau { get; set; }
        [ProtoMember(2)]
        public string comite { get; set; }
        [ProtoMember(3)]
        public bool appelDansEchauffement { get; set; } = true;
        [ProtoMember(4)]
        public bool bordDuBassin { get; set; }
        [ProtoMember(5)]
        public bool serieHommeFemme { get; set; }
        [ProtoMember(6)]
        public bool samePlace { get; set; }
        [ProtoMember(7)]
        public bool sameDate { get; set; }

        /// <summary>
        /// Paramètres des modes de passages pour les statiques
        /// </summary>
        [ProtoMember(8)]
        public OrganisationMode orgaStatique { get; set; } = new OrganisationMode(1, 12);
        /// <summary>
        /// Paramètres des modes de passages pour les dynamiques au poids variables
        /// </summary>
        [ProtoMember(9)]
        public OrganisationMode orgaDyn { get; set; } = new OrganisationMode(2, 5);
        /// <summary>
        /// Paramètres des modes de passages pour les dynamiques au poids variables Bi nageoires
        /// </summary>
        [ProtoMember(18)]
        public OrganisationMode orgaDynBi { get; set; } = new OrganisationMode(3, 5);
        /// <summary>
        /// Paramètres des modes de passages pour les dynamiques au poids variables sans palmes
        /// </summary>
        [ProtoMember(10)]
        public OrganisationMode orgaSansPalmes { get; set; } = new OrganisationMode(4, 5);
        /// <summary>
        /// Paramètres des modes de passages pour les 16x25m
        /// </summary>
        [ProtoMember(11)]
        public OrganisationMode orga16x25 { get; set; } = new OrganisationMode(5, 5);
        /// <summary>
        /// Paramètres des modes de passages pour les 16x50m
        /// </summary>
        [ProtoMember(21)]
        public OrganisationMode orga16x50 { get; set; } = new OrganisationMode(6, 5);
        /// <summary>
        /// Paramètres des modes de passages pour les 100m
        /// </summary>
        [ProtoMember(12)]
        public OrganisationMode orga100m { get; set; } = new OrganisationMode(7, 5);

        /// <summary>
        /// Critère de Selection Manuelle
        /// </summary>
        [ProtoMember(13)]
        public string critereSelectif { get; set; }
        /// <summary>
        /// Formation des equipes "Homme Femme" ou "Mixte"
        /// </summary>
        [ProtoMember(14)]
        public string equipeForme { get; set; }
        /// <summary>
        /// Chemin du logo de l'organisateur
        /// </summary>
        [ProtoMember(15)]
        public string logoPath { get; set; }
        /// <summary>
        /// Tag 16 is the flag for separate mono and bi series in dynamic events.
        /// </summary>
        [ProtoMember(16)]
        public bool isSerieDynDistinctMonoBi { get; set; }

        [ProtoMember(17)]
        public string comite2 { get; set; }

        [ProtoMember(19)]
        public bool chmptRegional { get; set; }

        [ProtoMember(20)]
        public bool chmptDepartemental { get; set; }

        public Organisation()
        { }
    }
}

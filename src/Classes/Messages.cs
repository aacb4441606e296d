/*
 * Holds two fixed French prompt texts: one asks for a positive value no greater than the pool
 * length, one asks for a decimal number.
 */
namespace GalreVel.Classes
{
    public static class Messages
    {
        public const string ReadValueNotCompatibleWithPoolLength = "Veuillez saisir une valeur positive égale ou inférieure à celle de la longueur du bassin";
        public const string InputFloatMessageHelper = "Veuillez saisir un nombre (séparation des décimales par une virgule ou par un point)";
    }
}

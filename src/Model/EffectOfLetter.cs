/*
 * Defines the three letter groups that Constants.Letters assigns and GetEffectsOfLetters counts.
 */
namespace Numerology.Model
{
    public enum EffectOfLetter { Odd, Multiple, All }
}

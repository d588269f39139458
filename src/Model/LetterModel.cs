/*
 * Plain holder for a letter, its number, a vowel flag and an EffectOfLetter value, all set by the
 * constructor. It raises no change events.
 */
using System;

namespace Numerology.Model
{
    public class LetterModel
    {
        public String Letter { get; set; }
        public int NumberOfLetter { get; set; }
        public Boolean IsVovel { get; set; }
        public EffectOfLetter EffectOfLetter { get; set; }

        public LetterModel(String name, int num, Boolean isVovel, EffectOfLetter eff)
        {
            Letter = name;
            NumberOfLetter = num;
            IsVovel = isVovel;
            EffectOfLetter = eff;
        }
    }
}

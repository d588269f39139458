/*
 * Holds a person's name and birth date, both as unparsed strings exactly as given to the
 * constructor.
 */
using System;

namespace Numerology.Model
{
    public class UserModel
    {
        public String PersonName { get; set; }
        public String PersonBirthDate { get; set; }
     
        public UserModel(String name,String bDate)
        {
            PersonName = name;
            PersonBirthDate = bDate;
        }
    }
}

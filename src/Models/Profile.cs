/*
 * Stores a user profile with a timestamp: nickname, first and last names, a self-description,
 * birthday, gender, age, country, city, language and a profile action. Gender and action are enums
 * excluded from the contract. Each is serialized through a string twin that writes the member name
 * and parses it back. Those two setters throw FormatException on null, empty or unknown text. All
 * other members accept any value.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    [DataContract]
    public class Profile
    {
        [DataMember]
        public string Timestamp { get { return _Timestamp; } set { _Timestamp = value; } }
        private string _Timestamp;

        [DataMember]
        public string NickName { get { return _NickName; } set { _NickName = value; } }
        private string _NickName;

        [DataMember]
        public string FirstName { get { return _FirstName; } set { _FirstName = value; } }
        private string _FirstName;

        [DataMember]
        public string LastName { get { return _LastName; } set { _LastName = value; } }
        private string _LastName;

        [DataMember]
        public string AboutMe { get { return _AboutMe; } set { _AboutMe = value; } }
        private string _AboutMe;

        /// <summary>
        /// The birthday is kept as plain text with no date parsing here.
        /// </summary>
        [DataMember]
        public string BirthDay { get { return _BirthDay; } set { _BirthDay = value; } }
        private string _BirthDay;

        /// <summary>
        /// The field defaults to the enum's zero value, so GenderString reports that member's name
        /// until a value is assigned.
        /// </summary>
        [IgnoreDataMember]
        public Genders Gender { get { return _Gender; } set { _Gender = value; } }
        private Genders _Gender;
        [DataMember]
        public string GenderString 
        { 
            get
            {
                return this.Gender.ToString();
            }
            set
            {
                Genders outEnum;
                // Case-sensitive parse; the throw comes before assignment, so the previous gender
                // is kept when the text is rejected.
                if (!String.IsNullOrEmpty(value) && Enum.TryParse(value, out outEnum))
                {
                    this.Gender = outEnum;
                }
                else
                {
                    throw new FormatException(String.Format("Value format error: value={0}", value));
                }
            }
        } 

        /// <summary>
        /// Age is stored independently of BirthDay; nothing here derives one from the other, and
        /// zero or negative values are accepted.
        /// </summary>
        [DataMember]
        public int Age { get { return _Age; } set { _Age = value; } }
        private int _Age;

        [DataMember]
        public string Country { get { return _Country; } set { _Country = value; } }
        private string _Country;

        [DataMember]
        public string City { get { return _City; } set { _City = value; } }
        private string _City;

        [DataMember]
        public string Language { get { return _Language; } set { _Language = value; } }
        private string _Language;

        [IgnoreDataMember]
        public ProfileActionTypes ActionType { get { return _ActionType; } set { _ActionType = value; } }
        private ProfileActionTypes _ActionType;
        [DataMember]
        public string ActionTypeString 
        { 
            get
            {
                return this.ActionType.ToString();
            }
            set
            {
                ProfileActionTypes outEnum;
                // Same rule as the gender setter: only text that parses into a ProfileActionTypes
                // value is assigned; anything else throws FormatException.
                if (!String.IsNullOrEmpty(value) && Enum.TryParse(value, out outEnum))
                {
                    this.ActionType = outEnum;
                }
                else
                {
                    throw new FormatException(String.Format("Value format error: value={0}", value));
                }
            }
        } 
    }
}

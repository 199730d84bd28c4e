/*
 * Data contract for a user's profile, role, two token strings and a permissions list.
 * getIdentifier returns email rather than id or username, so two records with the same email share
 * a key, and a null email gives a null identifier.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace SharedModels.DRARILOR
{
    [DataContract]
    public class DRARILORUserInfoModel : DRARILORExchangeModel
    {
        [DataMember]
        public string id { get; set; }

        [DataMember]
        public string codice { get; set; }

        [DataMember]
        public string username { get; set; }

        [DataMember]
        public string nome { get; set; }

        [DataMember]
        public string cognome { get; set; }

        [DataMember]
        public string ruolo { get; set; }

        [DataMember]
        public string token { get; set; }

        [DataMember]
        public string realToken { get; set; }

        [DataMember]
        public string email { get; set; }

        [DataMember]
        public List<string> permissions { get; set; }

        public override string getIdentifier()
        {
            return email;
        }
    }
}

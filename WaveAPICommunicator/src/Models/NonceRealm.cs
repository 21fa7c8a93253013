namespace Wave_API_Communicator.Models
{
    /// <summary>
    /// Reply of the nonce request; Digest signs each call with its nonce and realm.
    /// </summary>
    public class NonceRealm
    {
        public Reply reply { get; set; }

        public class Reply
        {
            public string nonce { get; set; }
            public string realm { get; set; }
        }
    }
}

// Stand-in for the host's integration document classes: the bank transaction document the add-in serializes.
namespace Microsoft.Dynamics.GP.eConnect.Serialization
{
    public class eConnectType
    {
        public BRBankTransactionType[] BRBankTransactionType;
    }

    public class BRBankTransactionType
    {
        public taBRBankTransactionHeader taBRBankTransactionHeader;
        public taBRBankTransactionDist_ItemsTaBRBankTransactionDist[] taBRBankTransactionDist_Items;
    }

    public class taBRBankTransactionHeader
    {
        public short Option;
        public short CMTrxType;
        public short RcpType;
        public string TRXDATE;
        public string CMTrxNum;
        public string CHEKBKID;
        public string paidtorcvdfrom;
        public string DSCRIPTN;
        public decimal TRXAMNT;
        public string USERID;
        public string DistRef;
        public string BACHNUMB;
        public string USRDEFND1;
    }

    public class taBRBankTransactionDist_ItemsTaBRBankTransactionDist
    {
        public short Option;
        public decimal DEBITAMT;
        public decimal CRDTAMNT;
        public string ACTNUMST;
        public string DistRef;
        public string USRDEFND1;
        public string USRDEFND2;
        public string USRDEFND3;
        public string USRDEFND4;
        public string USRDEFND5;
    }
}

// Stand-in for the host application's dictionary: the forms, windows, fields and globals the add-in uses.
using System;
using Microsoft.Dexterity.Bridge;

namespace Microsoft.Dexterity.Applications
{
    public static class Dynamics
    {
        public static DynamicsDictionary.FormsCollection Forms { get; } = new DynamicsDictionary.FormsCollection();
        public static DynamicsDictionary.GlobalsCollection Globals { get; } = new DynamicsDictionary.GlobalsCollection();
    }

    public class DynamicsDictionary
    {
        /// <summary>
        /// Only these six forms exist here, each created once with the type; the host application's
        /// dictionary offers far more forms, and each window below carries only some of the fields
        /// its counterpart in Dynamics GP has.
        /// </summary>
        public class FormsCollection
        {
            public CmReconcileForm CmReconcile { get; } = new CmReconcileForm();
            public GlAccountMaintenanceForm GlAccountMaintenance { get; } = new GlAccountMaintenanceForm();
            public CmTransferEntryForm CmTransferEntry { get; } = new CmTransferEntryForm();
            public CmTransactionEntryForm CmTransactionEntry { get; } = new CmTransactionEntryForm();
            public PmManualPaymentsForm PmManualPayments { get; } = new PmManualPaymentsForm();
            public RmCashReceiptsForm RmCashReceipts { get; } = new RmCashReceiptsForm();
        }

        /// <summary>
        /// Here the start-up program stores these values from its settings; in Dynamics GP they
        /// come from the user's sign-in session.
        /// </summary>
        public class GlobalsCollection
        {
            public Global<string> UserId { get; } = new Global<string>();
            public Global<short> CompanyId { get; } = new Global<short>();
            public Global<DateTime> UserDate { get; } = new Global<DateTime>();
            public Global<string> CompanyName { get; } = new Global<string>();
            public Global<string> IntercompanyId { get; } = new Global<string>();
            public Global<string> SiteName { get; } = new Global<string>();
            public Global<string> SqlDataSourceName { get; } = new Global<string>();
            public Global<string> SqlPassword { get; } = new Global<string>();
            public Global<string> SystemDatabaseName { get; } = new Global<string>();
        }

        public class CmReconcileForm : DictionaryForm
        {
            public CmReconcileForm() : base("Reconcile Bank Statements") { }
            public CmReconcileWindow CmReconcile { get; } = new CmReconcileWindow();
            public class CmReconcileWindow : WindowBase
            {
                public StringField CheckbookId { get; } = new StringField();
                public MoneyField BankStatementBalance { get; } = new MoneyField();
            }
        }

        public class GlAccountMaintenanceForm : DictionaryForm
        {
            public GlAccountMaintenanceForm() : base("Account Maintenance") { }
        }

        public class CmTransferEntryForm : DictionaryForm
        {
            public CmTransferEntryForm() : base("Bank Transfer Entry") { }
            public TransferEntryWindow TransferEntry { get; } = new TransferEntryWindow();
            public class TransferEntryWindow : WindowBase
            {
                public StringField LocalTransferNumber { get; } = new StringField();
                public DateField LocalTransferDate { get; } = new DateField();
                public DateField LocalPostingDate { get; } = new DateField();
                public StringField LocalDescription { get; } = new StringField();
                public StringField CheckbookId { get; } = new StringField();
                public MoneyField LocalFromAmount { get; } = new MoneyField();
                public StringField LocalToChekbookId { get; } = new StringField();
                public MoneyField LocalToAmount { get; } = new MoneyField();
            }
        }

        public class CmTransactionEntryForm : DictionaryForm
        {
            public CmTransactionEntryForm() : base("Bank Transaction Entry") { }
            public CmTransactionEntryWindow CmTransactionEntry { get; } = new CmTransactionEntryWindow();
            public class CmTransactionEntryWindow : WindowBase
            {
                public ListField LocalOption { get; } = new ListField();
                public ListField LocalType { get; } = new ListField();
                public DateField TrxDate { get; } = new DateField();
                public DateField PostingDate { get; } = new DateField();
                public StringField CheckbookId { get; } = new StringField();
                public StringField CmTrxNumber { get; } = new StringField();
                public StringField PaidTo { get; } = new StringField();
                public StringField ReceivedFrom { get; } = new StringField();
                public StringField Description { get; } = new StringField();
                public MoneyField LocalTrxAmount { get; } = new MoneyField();
            }
        }

        public class PmManualPaymentsForm : DictionaryForm
        {
            public PmManualPaymentsForm() : base("Manual Payments Entry") { }
            public PmManualPaymentsWindow PmManualPayments { get; } = new PmManualPaymentsWindow();
            public class PmManualPaymentsWindow : WindowBase
            {
                public StringField DocumentNumber { get; } = new StringField();
                public DateField DocumentDate { get; } = new DateField();
                public StringField CheckbookId { get; } = new StringField();
                public StringField TransactionDescription { get; } = new StringField();
                public MoneyField DocumentAmount { get; } = new MoneyField();
            }
        }

        public class RmCashReceiptsForm : DictionaryForm
        {
            public RmCashReceiptsForm() : base("Cash Receipts Entry") { }
            public RmCashReceiptsWindow RmCashReceipts { get; } = new RmCashReceiptsWindow();
            public class RmCashReceiptsWindow : WindowBase
            {
                public DateField DocumentDate { get; } = new DateField();
                public StringField CheckbookId { get; } = new StringField();
                public StringField CheckNumber { get; } = new StringField();
                public StringField TransactionDescription { get; } = new StringField();
                public MoneyField OriginalTrxAmount { get; } = new MoneyField();
            }
        }
    }
}

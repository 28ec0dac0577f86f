/*
 * Holds part of a Krypton-styled WinForms checkout form: its buttons, labels, panels, helper
 * objects and a loaded XML document, plus six internal events and the UI handlers that forward to
 * the form's workflow methods. Each event keeps its handlers in a private delegate field and
 * changes that field only through an Interlocked.CompareExchange retry loop, so subscribers added
 * or removed from different threads are not lost. The UI handlers do no work themselves: they pass
 * control to HandleFormLoad, ApplyPaymentMode, the three Announce methods or CompleteCheckout, or
 * close the form.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ComponentFactory.Krypton.Toolkit;

namespace TelbeVio
{
    public partial class Frm销售结账 : KryptonForm
    {
        private KryptonButton ConfirmButton;
        private KryptonButton CancelButton;
        private KryptonButton PrintButton;
        private KryptonButton ClearButton;
        private KryptonButton CloseButton;
        /// <summary>
        /// Created with the form, so each form instance has its own transaction object for the
        /// whole life of the window.
        /// </summary>
        private Importing.StoreTransactions checkoutService = new Importing.StoreTransactions();
        /// <summary>
        /// Designer container for components that need disposal; it stays null until something
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private KryptonLabel TitleLabel;
        private KryptonLabel CashierLabel;
        private KryptonLabel DateLabel;
        private KryptonLabel CustomerLabel;
        private KryptonLabel ReceivableLabel;
        private KryptonLabel PaidLabel;
        private KryptonLabel ChangeLabel;
        private KryptonLabel DiscountLabel;
        private KryptonLabel TaxLabel;
        private KryptonLabel RemarkLabel;
        private KryptonPanel HeaderPanel;
        private KryptonPanel PaymentPanel;
        private KryptonPanel SummaryPanel;
        private KryptonPanel ButtonPanel;
        private KryptonLabel AlipayLabel;
        private KryptonLabel MemberLabel;
        /// <summary>
        /// The helper objects are built eagerly with the form, one per form instance, and none of
        /// them is shared with another form.
        /// </summary>
        private SkenuoBlocs.SkConvert converter = new SkenuoBlocs.SkConvert();
        private SkenuoBlocs.SkMedia mediaService = new SkenuoBlocs.SkMedia();
        private SkenuoBlocs.SkSecurity securityService = new SkenuoBlocs.SkSecurity();
        private SkenuoBlocs.SkValidate validateHelper = new SkenuoBlocs.SkValidate();
        /// <summary>
        /// Starts empty; nothing here loads it, so any reader must cope with a document that has no
        /// root element.
        /// </summary>
        private XmlDocument configDocument = new XmlDocument();
        /// <summary>
        /// These six fields hold the combined invocation lists behind the events below; each is
        /// null until its first subscriber is added and becomes null again when the last one is
        /// removed.
        /// </summary>
        private Frm销售结账.ChangeHandler paymentCompletedHandler;
        private Frm销售结账.PaymentLoader paymentLoader;
        private Frm销售结账.ResetAction resetCallback;
        private Frm销售结账.CheckoutState checkoutState;
        private Frm销售结账.PrintAction saleSavedCallback;
        private Frm销售结账.FinishAction finishCallback;

        /// <summary>
        /// Lock-free add/remove: read the field, build a new combined delegate, and publish it only
        /// if the field still holds what was read. For example, if two threads add handlers A and B
        /// at once, one swap succeeds, the other sees a changed field, loops and combines onto it,
        /// leaving both A and B subscribed.
        /// </summary>
        internal event Frm销售结账.ChangeHandler PaymentCompleted
        {
            add
            {
                Frm销售结账.ChangeHandler current = paymentCompletedHandler, previous;
                do
                {
                    previous = current;
                    // Delegate.Combine treats a null previous as empty, so the first subscriber
                    // becomes the whole list; later ones are appended in order.
                    Frm销售结账.ChangeHandler combined = (Frm销售结账.ChangeHandler)Delegate.Combine(previous, value);
                    // CompareExchange returns the field's value from before the call; when that
                    // equals previous the write happened and the loop ends, otherwise the returned
                    // value is the new starting point for the retry.
                    current = Interlocked.CompareExchange(ref paymentCompletedHandler, combined, previous);
                } while (current != previous);
            }
            remove
            {
                Frm销售结账.ChangeHandler current = paymentCompletedHandler, previous;
                do
                {
                    previous = current;
                    // Delegate.Remove drops the last matching occurrence of value; if value is not
                    // subscribed the list comes back unchanged, and removing the only handler
                    // yields null.
                    Frm销售结账.ChangeHandler reduced = (Frm销售结账.ChangeHandler)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref paymentCompletedHandler, reduced, previous);
                } while (current != previous);
            }
        }

        /// <summary>
        /// Same compare-and-swap accessors as PaymentCompleted, backed by paymentLoader.
        /// </summary>
        internal event Frm销售结账.PaymentLoader SaleRecordsRequested
        {
            add
            {
                Frm销售结账.PaymentLoader current = paymentLoader, previous;
                do
                {
                    previous = current;
                    Frm销售结账.PaymentLoader combined = (Frm销售结账.PaymentLoader)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref paymentLoader, combined, previous);
                } while (current != previous);
            }
            remove
            {
                Frm销售结账.PaymentLoader current = paymentLoader, previous;
                do
                {
                    previous = current;
                    Frm销售结账.PaymentLoader reduced = (Frm销售结账.PaymentLoader)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref paymentLoader, reduced, previous);
                } while (current != previous);
            }
        }

        /// <summary>
        /// Same accessor pattern, backed by resetCallback.
        /// </summary>
        internal event Frm销售结账.ResetAction ResetRequested
        {
            add
            {
                Frm销售结账.ResetAction current = resetCallback, previous;
                do
                {
                    previous = current;
                    Frm销售结账.ResetAction combined = (Frm销售结账.ResetAction)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref resetCallback, combined, previous);
                } while (current != previous);
            }
            remove
            {
                Frm销售结账.ResetAction current = resetCallback, previous;
                do
                {
                    previous = current;
                    Frm销售结账.ResetAction reduced = (Frm销售结账.ResetAction)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref resetCallback, reduced, previous);
                } while (current != previous);
            }
        }

        /// <summary>
        /// Same accessor pattern, backed by checkoutState.
        /// </summary>
        internal event Frm销售结账.CheckoutState CurrentUserRequested
        {
            add
            {
                Frm销售结账.CheckoutState current = checkoutState, previous;
                do
                {
                    previous = current;
                    Frm销售结账.CheckoutState combined = (Frm销售结账.CheckoutState)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref checkoutState, combined, previous);
                } while (current != previous);
            }
            remove
            {
                Frm销售结账.CheckoutState current = checkoutState, previous;
                do
                {
                    previous = current;
                    Frm销售结账.CheckoutState reduced = (Frm销售结账.CheckoutState)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref checkoutState, reduced, previous);
                } while (current != previous);
            }
        }

        /// <summary>
        /// Same retry pattern; the handlers for this event are stored in saleSavedCallback.
        /// </summary>
        internal event Frm销售结账.PrintAction SaleSaved
        {
            add
            {
                Frm销售结账.PrintAction current = saleSavedCallback, previous;
                do
                {
                    previous = current;
                    Frm销售结账.PrintAction combined = (Frm销售结账.PrintAction)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref saleSavedCallback, combined, previous);
                } while (current != previous);
            }
            remove
            {
                Frm销售结账.PrintAction current = saleSavedCallback, previous;
                do
                {
                    previous = current;
                    Frm销售结账.PrintAction reduced = (Frm销售结账.PrintAction)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref saleSavedCallback, reduced, previous);
                } while (current != previous);
            }
        }

        /// <summary>
        /// Same accessor pattern, backed by finishCallback.
        /// </summary>
        internal event Frm销售结账.FinishAction SaleFinished
        {
            add
            {
                Frm销售结账.FinishAction current = finishCallback, previous;
                do
                {
                    previous = current;
                    Frm销售结账.FinishAction combined = (Frm销售结账.FinishAction)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref finishCallback, combined, previous);
                } while (current != previous);
            }
            remove
            {
                Frm销售结账.FinishAction current = finishCallback, previous;
                do
                {
                    previous = current;
                    Frm销售结账.FinishAction reduced = (Frm销售结账.FinishAction)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref finishCallback, reduced, previous);
                } while (current != previous);
            }
        }

        public Frm销售结账()
        {
            // Must run first: the handlers below read controls such as mixedRadio and
            // receivableBox, which have to exist before any event reaches them.
            InitializeComponent();
        }

        private void OnCheckoutLoaded(object sender, System.EventArgs e)
        {
            // Keeps the load wiring thin; all load-time setup happens in HandleFormLoad with the
            // original sender and arguments.
            HandleFormLoad(sender, e);
        }

        private void OnPaymentMethodChanged(object sender, System.EventArgs e)
        {
            // Passes only the checked state, so ApplyPaymentMode receives true when the mixed
            // option is selected and false for any other choice.
            ApplyPaymentMode(mixedRadio.Checked);
        }

        /// <summary>
        /// Each Speak handler ignores its sender and arguments and calls exactly one announce
        /// method; the pairing stands as written (paid → AnnounceTransaction, receivable →
        /// AnnouncePayment, change → AnnounceChange).
        /// </summary>
        private void SpeakPaid(object sender, System.EventArgs e)
        {
            AnnounceTransaction();
        }

        private void SpeakReceivable(object sender, System.EventArgs e)
        {
            AnnouncePayment();
        }

        private void SpeakChange(object sender, System.EventArgs e)
        {
            AnnounceChange();
        }

        private void OnReceivableEnter(object sender, System.EventArgs e)
        {
            // Selecting all text on entry means the first keystroke replaces the current amount
            // instead of appending to it.
            receivableBox.SelectAll();
        }

        private void ConfirmButtonClick(object sender, System.EventArgs e)
        {
            // The whole checkout sequence lives in CompleteCheckout, so this button adds no checks
            // of its own.
            CompleteCheckout();
        }

        private void ActionButtonClick(object sender, System.EventArgs e)
        {
            // Closes the form whichever button raised the click, without any confirmation or
            // cleanup here.
            Close();
        }
    }
}

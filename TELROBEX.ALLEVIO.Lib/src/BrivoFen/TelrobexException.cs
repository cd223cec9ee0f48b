/*
 * Defines an exception whose constructors report the error while the object is being built. All
 * but the message-only constructor log through the TelrobexLogger singleton, at fatal or error
 * level depending on the ERRORCODES value. Depending on the constructor, a Windows Forms message
 * box is shown always, conditionally or never.
 */
using System;
using System.Windows.Forms;

namespace BrivoFen
{
    /// <summary>
    /// Each constructor logs and may show a message box while the exception object is being
    /// created, before it is thrown. Message and InnerException hold the passed message and
    /// exception.
    /// </summary>
    public class TelrobexException : Exception
    {
        /// <summary>
        /// FATAL selects logFatal, and any other value selects logError.
        /// </summary>
        public enum ERRORCODES
        {
            ERROR = 0,
            FATAL = 1
        }

        #region Constructors

        /// <summary>
        /// Only this constructor neither logs nor shows a message box.
        /// </summary>
        public TelrobexException(string message) : base(message)
        {
        }

        /// <summary>
        /// No message is passed to the base, so Message falls back to the default text of
        /// Exception, while the box shows the inner exception's text. A null ex is still logged,
        /// but no box appears.
        /// </summary>
        public TelrobexException(Exception ex, ERRORCODES error) : base(null, ex)
        {
            if (error.Equals(ERRORCODES.FATAL))
            {
                TelrobexLogger.getInstance().logFatal("An FATAL occured: ", null, ex);
            }
            else
            {
                TelrobexLogger.getInstance().logError("An Error occured: ", null, ex);
            }
            if (ex != null)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The box appears only when ex is not null and messagebox is true.
        /// </summary>
        public TelrobexException(Exception ex, bool messagebox, ERRORCODES error) : base(null, ex)
        {
            if (error.Equals(ERRORCODES.FATAL))
            {
                TelrobexLogger.getInstance().logFatal("An FATAL occured: ", null, ex);
            }
            else
            {
                TelrobexLogger.getInstance().logError("An Error occured: ", null, ex);
            }
            if (ex != null)
            {
                if (messagebox)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Has no inner exception, so only the given message is logged and optionally shown.
        /// </summary>
        public TelrobexException(string message, bool messagebox, ERRORCODES error) : base(message)
        {
            if (error.Equals(ERRORCODES.FATAL))
            {
                TelrobexLogger.getInstance().logFatal(message, null, null);
            }
            else
            {
                TelrobexLogger.getInstance().logError(message, null, null);
            }
            if (messagebox)
            {
                MessageBox.Show(message);
            }
        }

        /// <summary>
        /// The box always appears and shows only the message, not the inner exception's text.
        /// </summary>
        public TelrobexException(string message, Exception ex, ERRORCODES error) : base(message, ex)
        {
            if (error.Equals(ERRORCODES.FATAL))
            {
                TelrobexLogger.getInstance().logFatal(message, null, ex);
            }
            else
            {
                TelrobexLogger.getInstance().logError(message, null, ex);
            }
            MessageBox.Show(message);
        }

        /// <summary>
        /// The caption goes both to the logger and to the box title.
        /// </summary>
        public TelrobexException(string message, string caption, Exception ex, ERRORCODES error) : base(message, ex)
        {
            if (error.Equals(ERRORCODES.FATAL))
            {
                TelrobexLogger.getInstance().logFatal(message, caption, ex);
            }
            else
            {
                TelrobexLogger.getInstance().logError(message, caption, ex);
            }
            MessageBox.Show(message, caption);
        }

        /// <summary>
        /// Buttons and icon only affect the box; which button the user presses is not evaluated.
        /// </summary>
        public TelrobexException(string message, string caption, MessageBoxButtons button, MessageBoxIcon icon, Exception ex, ERRORCODES error) : base(message, ex)
        {
            if (error.Equals(ERRORCODES.FATAL))
            {
                TelrobexLogger.getInstance().logFatal(message, caption, ex);
            }
            else
            {
                TelrobexLogger.getInstance().logError(message, caption, ex);
            }
            MessageBox.Show(message, caption, button, icon);
        }

        #endregion Constructors
    }
}

// Stand-in for the types of LibreOffice's CLI-UNO bridge (cli_uretypes, cli_basetypes) that part 007
// (TELROBEX.UNO: ODTWriter) calls: only those types and members. The office behind them is the
// in-memory text document of Dokument.cs.
using System;

namespace uno
{
    /// <summary>A value of any UNO type.</summary>
    public struct Any
    {
        private readonly Type type;
        private readonly object value;

        public Any(object value) : this(value == null ? typeof(void) : value.GetType(), value) { }

        public Any(Type type, object value)
        {
            this.type = type;
            this.value = value;
        }

        public Type Type { get { return type; } }

        public object Value { get { return value; } }
    }
}

namespace unoidl.com.sun.star.uno
{
    public class Exception : System.Exception
    {
        public Exception(string message) : base(message) { }
    }

    public interface XComponentContext
    {
        object getServiceManager();
    }
}

namespace unoidl.com.sun.star.lang
{
    public interface XMultiServiceFactory
    {
        object createInstance(string aServiceSpecifier);
    }

    public interface XComponent
    {
        void dispose();
    }
}

namespace unoidl.com.sun.star.beans
{
    public class PropertyValue
    {
        public string Name;
        public global::uno.Any Value;
    }

    public interface XPropertySet
    {
        global::uno.Any getPropertyValue(string PropertyName);
        void setPropertyValue(string aPropertyName, global::uno.Any aValue);
    }
}

namespace unoidl.com.sun.star.awt
{
    public class Size
    {
        public int Width;
        public int Height;
    }
}

namespace unoidl.com.sun.star.container
{
    public interface XElementAccess
    {
        bool hasElements();
    }

    public interface XNameAccess : XElementAccess
    {
        global::uno.Any getByName(string aName);
        string[] getElementNames();
        bool hasByName(string aName);
    }

    public interface XIndexAccess : XElementAccess
    {
        int getCount();
        global::uno.Any getByIndex(int Index);
    }

    public interface XNamed
    {
        string getName();
        void setName(string aName);
    }
}

namespace unoidl.com.sun.star.frame
{
    using unoidl.com.sun.star.beans;
    using unoidl.com.sun.star.lang;

    public interface XComponentLoader
    {
        XComponent loadComponentFromURL(string URL, string TargetFrameName, int SearchFlags, PropertyValue[] Arguments);
    }

    public interface XStorable
    {
        void storeAsURL(string sURL, PropertyValue[] lArguments);
    }

    /// <summary>
    /// Declares no members in this stub, while the UNO XFrame interface declares methods such as
    /// initialize and getContainerWindow.
    /// </summary>
    public interface XFrame { }

    public interface XController
    {
        XFrame getFrame();
    }

    public interface XModel
    {
        XController getCurrentController();
    }

    /// <summary>
    /// Empty in this stub, unlike the UNO interface, which declares queryDispatch and
    /// queryDispatches.
    /// </summary>
    public interface XDispatchProvider { }

    public interface XDispatchHelper
    {
        global::uno.Any executeDispatch(XDispatchProvider xDispatchProvider, string URL, string TargetFrameName, int SearchFlags, PropertyValue[] Arguments);
    }
}

namespace unoidl.com.sun.star.document
{
    public interface XDocumentInsertable
    {
        void insertDocumentFromURL(string aURL, unoidl.com.sun.star.beans.PropertyValue[] aOptions);
    }
}

namespace unoidl.com.sun.star.drawing
{
    public interface XShape
    {
        void setSize(unoidl.com.sun.star.awt.Size aSize);
    }
}

namespace unoidl.com.sun.star.util
{
    public interface XSearchDescriptor
    {
        string getSearchString();
        void setSearchString(string aString);
    }

    public interface XSearchable
    {
        XSearchDescriptor createSearchDescriptor();
        object findFirst(XSearchDescriptor xDesc);
        object findNext(object xStartAt, XSearchDescriptor xDesc);
    }
}

namespace unoidl.com.sun.star.table
{
    /// <summary>
    /// Empty in this stub, while the UNO XCell declares getValue, setValue, getFormula and
    /// setFormula.
    /// </summary>
    public interface XCell { }

    public interface XTableRows : unoidl.com.sun.star.container.XIndexAccess
    {
        void insertByIndex(int nIndex, int nCount);
    }
}

namespace unoidl.com.sun.star.text
{
    using unoidl.com.sun.star.container;
    using unoidl.com.sun.star.table;

    public enum TextContentAnchorType { AT_PARAGRAPH, AS_CHARACTER, AT_PAGE, AT_FRAME, AT_CHARACTER }

    public interface XTextRange
    {
        string getString();
        void setString(string aString);
    }

    public interface XTextCursor : XTextRange
    {
        void gotoEnd(bool bExpand);
    }

    public interface XTextContent
    {
        XTextRange getAnchor();
    }

    public interface XText
    {
        XTextCursor createTextCursor();
        void insertString(XTextRange xRange, string aString, bool bAbsorb);
        void insertTextContent(XTextRange xRange, XTextContent xContent, bool bAbsorb);
        void removeTextContent(XTextContent xContent);
    }

    public interface XTextDocument : unoidl.com.sun.star.frame.XModel
    {
        XText getText();
    }

    public interface XTextTable : XTextContent
    {
        void initialize(int nRows, int nColumns);
        XTableRows getRows();
        XCell getCellByName(string aCellName);
    }

    public interface XTextTablesSupplier
    {
        XNameAccess getTextTables();
    }

    public interface XTextSectionsSupplier
    {
        XNameAccess getTextSections();
    }

    public interface XTextGraphicObjectsSupplier
    {
        XNameAccess getGraphicObjects();
    }
}

/*
 * Wraps WinForms controls in typed property objects, so form code reads and writes ints, floats,
 * strings, enum codes and document ids instead of raw control values. Each wrapper keeps only a
 * reference to its control and forwards every get and set to it. The code and document wrappers
 * fill their list control once, from the constructor, through an abstract method a subclass
 * supplies; afterwards they map the selection or check marks to and from codes or ids. The file
 * also holds a reflection copy helper used by ObjectProperty, chained form-validation checks that
 * return an error message, and an immutable progress report type.
 */
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Message;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Gallerex.Sdk.Util
{
    #region Property Objects
    /// <summary>
    /// Bundles one float setting and one int setting so both can be passed as a single value; only
    /// the constructors assign the properties.
    /// </summary>
    public struct FloatIntPropertySetting
    {
        public FloatPropertySetting Float1PropertySetting { get; private set; } 
        public IntPropertySetting Int1PropertySetting { get; private set; } 

        /// <summary>
        /// Chaining to this() zeroes the backing fields first, so the struct is fully assigned
        /// before its auto-property setters run.
        /// </summary>
        public FloatIntPropertySetting(FloatPropertySetting float1PropertySetting, IntPropertySetting int1PropertySetting)
            : this()
        {
            Float1PropertySetting = float1PropertySetting;
            Int1PropertySetting = int1PropertySetting;
        }

        /// <summary>
        /// Builds both settings from raw numbers. The float takes decimal places, increment, value,
        /// min and max; the int takes increment, value, min and max.
        /// </summary>
        public FloatIntPropertySetting(
            int float1DecimalPlaces,
            float float1Increment, float float1Value, float float1MinValue, float float1MaxValue,
            int int1Increment, int int1Value, int int1MinValue, int int1MaxValue
        )
            : this(
            new FloatPropertySetting(float1DecimalPlaces, float1Increment, float1Value, float1MinValue, float1MaxValue),
            new IntPropertySetting(int1Increment, int1Value, int1MinValue, int1MaxValue)
            )
        {
        }
    }

    /// <summary>
    /// Bundles two float settings and one int setting; only the constructors assign the properties.
    /// </summary>
    public struct FloatFloatIntPropertySetting
    {
        public FloatPropertySetting Float1PropertySetting { get; private set; }
        public FloatPropertySetting Float2PropertySetting { get; private set; }
        public IntPropertySetting Int1PropertySetting { get; private set; }

        public FloatFloatIntPropertySetting(
            FloatPropertySetting float1PropertySetting,
            FloatPropertySetting float2PropertySetting,
            IntPropertySetting int1PropertySetting
            )
            : this()
        {
            Float1PropertySetting = float1PropertySetting;
            Float2PropertySetting = float2PropertySetting;
            Int1PropertySetting = int1PropertySetting;
        }

        /// <summary>
        /// Same argument order as the two-setting overload: first float, then second float, then
        /// int.
        /// </summary>
        public FloatFloatIntPropertySetting(
            int float1DecimalPlaces,
            float float1Increment, float float1Value, float float1MinValue, float float1MaxValue,
            int float2DecimalPlaces,
            float float2Increment, float float2Value, float float2MinValue, float float2MaxValue,
            int int1Increment, int int1Value, int int1MinValue, int int1MaxValue
            )
            : this(
            new FloatPropertySetting(float1DecimalPlaces, float1Increment, float1Value, float1MinValue, float1MaxValue),
            new FloatPropertySetting(float2DecimalPlaces, float2Increment, float2Value, float2MinValue, float2MaxValue),
            new IntPropertySetting(int1Increment, int1Value, int1MinValue, int1MaxValue)
            )
        {
        }
    }
    #endregion

    #region Basic
    /// <summary>
    /// Forwards a label's text; it holds no copy of its own.
    /// </summary>
    public class LabelProperty
    {
        private Label label;

        public LabelProperty(Label label)
        {
            this.label = label;
        }

        //-----Label-----
        public string Label
        {
            get { return label.Text; }
            set { label.Text = value; }
        }
    }

    //---IntPropertySetting---
    public class IntProperty
    {
        /// <summary>
        /// Every getter reads straight from this control, so the wrapper and the control cannot
        /// disagree.
        /// </summary>
        private NumericUpDown numericUpDown;

        public IntProperty(NumericUpDown numericUpDown)
        {
            this.numericUpDown = numericUpDown;
        }

        /// <summary>
        /// Applies the setting immediately, so the control shows the configured range and value
        /// once construction ends.
        /// </summary>
        public IntProperty(NumericUpDown numericUpDown, IntPropertySetting intPropertySetting)
        {
            this.numericUpDown = numericUpDown;
            Setup(intPropertySetting);
        }

        public void Setup(IntPropertySetting intPropertySetting)
        {
            // NumericUpDown throws ArgumentOutOfRangeException when Value is set outside
            // Minimum..Maximum, so the range is first widened to the whole int range. Example: the
            // old range is 0..10 and the setting is value 50, range 0..100. Setting Value=50 first
            // would throw; after widening it succeeds, and then the final bounds are applied.
            MinValue = int.MinValue;
            MaxValue = int.MaxValue;

            Increment = intPropertySetting.Increment;
            Value = intPropertySetting.Value;
            // When the final bounds are applied after Value, the control pulls Value back inside
            // them if the setting's value lies outside its own range.
            MinValue = intPropertySetting.MinValue;
            MaxValue = intPropertySetting.MaxValue;
        }

        //-----Increment-----
        public int Increment
        {
            // decimal.ToInt32 truncates any fraction toward zero, so a control with decimal places
            // shows 2.7 but this returns 2.
            get { return decimal.ToInt32(numericUpDown.Increment); }
            set { numericUpDown.Increment = value; }
        }

        //-----MinValue-----
        public int MinValue
        {
            get { return decimal.ToInt32(numericUpDown.Minimum); }
            set { numericUpDown.Minimum = value; }
        }

        //-----MaxValue-----
        public int MaxValue
        {
            get { return decimal.ToInt32(numericUpDown.Maximum); }
            set { numericUpDown.Maximum = value; }
        }

        //-----Value-----
        public int Value
        {
            get { return decimal.ToInt32(numericUpDown.Value); }
            // Throws ArgumentOutOfRangeException if value lies outside the control's current
            // Minimum..Maximum.
            set { numericUpDown.Value = value; }
        }

        //-----Enabled-----
        public bool Enabled
        {
            // Enabled and Visible are write-only and cannot be read back through the wrapper.
            set { numericUpDown.Enabled = value; }
        }

        //-----Visible-----
        public bool Visible
        {
            set { numericUpDown.Visible = value; }
        }
    }

    //---FloatPropertySetting---
    public class FloatProperty
    {
        private NumericUpDown numericUpDown;

        public FloatProperty(NumericUpDown numericUpDown)
        {
            this.numericUpDown = numericUpDown;
        }

        public FloatProperty(NumericUpDown numericUpDown, FloatPropertySetting floatPropertySetting)
        {
            this.numericUpDown = numericUpDown;
            Setup(floatPropertySetting);
        }

        /// <summary>
        /// Uses the same widen-then-narrow order as IntProperty.Setup, so the Value assignment
        /// cannot fail because of bounds left over from an earlier setup.
        /// </summary>
        public void Setup(FloatPropertySetting floatPropertySetting)
        {
            MinValue = -39614081257132168796771975168f;
            MaxValue = 39614081257132168796771975168f;

            // DecimalPlaces is set first, so the value is displayed with the configured precision
            // when it is assigned.
            DecimalPlaces = floatPropertySetting.DecimalPlaces;
            Increment = floatPropertySetting.Increment;
            Value = floatPropertySetting.Value;
            MinValue = floatPropertySetting.MinValue;
            MaxValue = floatPropertySetting.MaxValue;
        }

        //-----DecimalPlaces-----
        public int DecimalPlaces
        {
            get { return numericUpDown.DecimalPlaces; }
            set { numericUpDown.DecimalPlaces = value; }
        }

        //-----Increment-----
        public float Increment
        {
            get { return (float)numericUpDown.Increment; }
            // The explicit float-to-decimal cast keeps about 7 significant digits, so 0.1f becomes
            // 0.1m. It throws OverflowException for NaN, infinity or values beyond decimal's
            // range.
            set { numericUpDown.Increment = (decimal)value; }
        }

        //-----MinValue-----
        public float MinValue
        {
            get { return (float)numericUpDown.Minimum; }
            set { numericUpDown.Minimum = (decimal)value; }
        }

        //-----MaxValue-----
        public float MaxValue
        {
            get { return (float)numericUpDown.Maximum; }
            set { numericUpDown.Maximum = (decimal)value; }
        }

        //-----Value-----
        public float Value
        {
            get { return (float)numericUpDown.Value; }
            // Same cast as Increment. The control also throws if the converted value lies outside
            // Minimum..Maximum.
            set { numericUpDown.Value = (decimal)value; }
        }

        //-----Enabled-----
        public bool Enabled
        {
            set { numericUpDown.Enabled = value; }
        }

        //-----Visible-----
        public bool Visible
        {
            set { numericUpDown.Visible = value; }
        }
    }

    //---TextProperty---
    public class TextProperty
    {
        /// <summary>
        /// Forwards a text box's text through Value, Enabled and Visible.
        /// </summary>
        private TextBox textBox;

        public TextProperty(TextBox textBox)
        {
            this.textBox = textBox;
        }

        //-----Text-----
        public string Value
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        //-----Enabled-----
        public bool Enabled
        {
            set { textBox.Enabled = value; }
        }

        //-----Visible-----
        public bool Visible
        {
            set { textBox.Visible = value; }
        }
    }

    /// <summary>
    /// Forwards a check box's checked state.
    /// </summary>
    public class CheckBoxProperty
    {
        private CheckBox checkBox;

        public CheckBoxProperty(CheckBox checkBox)
        {
            this.checkBox = checkBox;
        }

        //-----Checked-----
        public bool Checked
        {
            get { return checkBox.Checked; }
            set { checkBox.Checked = value; }
        }

        //-----Enabled-----
        public bool Enabled
        {
            set { checkBox.Enabled = value; }
        }

        //-----Visible-----
        public bool Visible
        {
            set { checkBox.Visible = value; }
        }
    }

    /// <summary>
    /// Unlike IntProperty, this wrapper never touches the range. Setting Id outside the
    /// Minimum..Maximum already configured on the control throws ArgumentOutOfRangeException.
    /// </summary>
    public class IdProperty
    {
        private NumericUpDown numericUpDown;

        public IdProperty(NumericUpDown numericUpDown)
        {
            this.numericUpDown = numericUpDown;
        }

        public int Id
        {
            get { return decimal.ToInt32(numericUpDown.Value); }
            set { numericUpDown.Value = value; }
        }

        public bool Enabled
        {
            set { numericUpDown.Enabled = value; }
        }

        public bool Visible
        {
            set { numericUpDown.Visible = value; }
        }
    }
    #endregion

    #region Code
    /// <summary>
    /// Fills a combo box with DocCode&lt;T&gt; items, one per enum value accepted by the predicate.
    /// T must be an enum type, because Setup calls Enum.GetValues(typeof(T)), which throws
    /// ArgumentException for any other type.
    /// </summary>
    public abstract class CodeProperty<T>
    {
        private ComboBox comboBox;

        /// <summary>
        /// The default predicate accepts every enum value.
        /// </summary>
        protected CodeProperty(ComboBox comboBox)
            : this(comboBox, code => true)
        {
        }

        protected CodeProperty(ComboBox comboBox, Predicate<T> match)
        {
            this.comboBox = comboBox;
            // Setup calls the abstract GetDocCodeDictionary from the base constructor, before the
            // derived constructor body runs. An override must not depend on derived fields
            // assigned there.
            Setup(comboBox, match);
        }

        public DocCode<T> DocCode
        {
            // The as cast yields null when nothing is selected.
            get { return comboBox.SelectedItem as DocCode<T>; }
        }

        public T Code
        {
            // With no selection DocCode is null, so reading Code throws NullReferenceException.
            get { return DocCode.code; }
            set
            {
                // Linear search; the first item whose code equals value is selected. If no item
                // matches, for example because the predicate filtered that code out, the current
                // selection stays unchanged.
                foreach (DocCode<T> docCode in comboBox.Items)
                {
                    if (docCode.code.Equals(value))
                    {
                        comboBox.SelectedItem = docCode;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Must contain an entry for every enum value the predicate accepts, or the indexer in
        /// Setup throws KeyNotFoundException.
        /// </summary>
        protected abstract Dictionary<T, DocCode<T>> GetDocCodeDictionary();

        private void Setup(ComboBox comboBox, Predicate<T> match)
        {
            // Items are cleared before filling, so the control holds only this wrapper's entries.
            comboBox.Items.Clear();
            Dictionary<T, DocCode<T>> docCodeDictionary = GetDocCodeDictionary();
            // Items appear in the order Enum.GetValues returns, which follows the enum's
            // underlying values, not the dictionary's order.
            foreach (T code in Enum.GetValues(typeof(T)))
            {
                if (match(code))
                {
                    DocCode<T> docCode = docCodeDictionary[code];
                    comboBox.Items.Add(docCode);
                }
            }
        }

        public bool Enabled
        {
            set { comboBox.Enabled = value; }
        }

        public bool Visible
        {
            set { comboBox.Visible = value; }
        }
    }
    #endregion

    #region Doc
    /// <summary>
    /// Fills a combo box with the documents from GetDocList plus one trailing entry from
    /// GetInvalid, and maps the selection to and from a document id.
    /// </summary>
    public abstract class DocComboBoxProperty<T>
        where T : DocBase
    {
        private ComboBox comboBox;

        protected DocComboBoxProperty(ComboBox comboBox)
            : this(comboBox, document => true)
        {
        }

        protected DocComboBoxProperty(ComboBox comboBox, Predicate<T> match)
        {
            this.comboBox = comboBox;
            // As in CodeProperty, GetDocList and GetInvalid run from the base constructor, before
            // any derived constructor body.
            Setup(comboBox, match);
        }

        public T Doc
        {
            // Null when nothing is selected, so the Id getter then throws NullReferenceException.
            get { return comboBox.SelectedItem as T; }
        }

        public int Id
        {
            get { return Doc.Id; }
            set
            {
                // The first document with a matching Id wins, and the invalid entry is searched as
                // well, so setting its Id selects it. An unmatched id leaves the selection
                // unchanged.
                foreach (T doc in comboBox.Items)
                {
                    if (doc.Id == value)
                    {
                        comboBox.SelectedItem = doc;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Receives the constructor's predicate; the order of the returned list becomes the order
        /// in the combo box.
        /// </summary>
        public abstract List<T> GetDocList(Predicate<T> match);

        public abstract T GetInvalid();

        private void Setup(ComboBox comboBox, Predicate<T> match)
        {
            comboBox.Items.Clear();
            List<T> docList = GetDocList(match);
            foreach (T doc in docList)
            {
                comboBox.Items.Add(doc);
            }
            // Added after the list, so the invalid entry is always the last item, and the only one
            // when the list is empty.
            comboBox.Items.Add(GetInvalid());
        }

        public bool Enabled
        {
            set { comboBox.Enabled = value; }
        }

        public bool Visible
        {
            set { comboBox.Visible = value; }
        }
    }

    /// <summary>
    /// Fills a checked list box with documents and exposes the checked ones as a list of ids;
    /// unlike the combo box version, it adds no invalid entry.
    /// </summary>
    public abstract class DocCheckedListBoxProperty<T>
        where T : DocBase
    {
        private CheckedListBox checkedListBox;

        protected DocCheckedListBoxProperty(CheckedListBox checkedListBox)
            : this(checkedListBox, document => true)
        {
        }

        protected DocCheckedListBoxProperty(CheckedListBox checkedListBox, Predicate<T> match)
        {
            this.checkedListBox = checkedListBox;
            Setup(checkedListBox, match);
        }

        public List<int> CheckedList
        {
            get
            {
                // A new list on each read, in display order of the checked items; changing it does
                // not affect the control.
                List<int> idList = new List<int>();
                foreach (T doc in checkedListBox.CheckedItems)
                {
                    idList.Add(doc.Id);
                }
                return idList;
            }
            set
            {
                // Rewrites every item's state, so ids missing from value are unchecked and ids
                // with no matching item are ignored. Example: items with ids 1, 2, 3 and value [3,
                // 7] leave only item 3 checked.
                for (int ii = 0; ii < checkedListBox.Items.Count; ii++)
                {
                    T doc = checkedListBox.Items[ii] as T;
                    CheckState checkState = value.Contains(doc.Id) ? CheckState.Checked : CheckState.Unchecked;
                    checkedListBox.SetItemCheckState(ii, checkState);
                }
            }
        }

        public abstract List<T> GetDocList(Predicate<T> match);

        /// <summary>
        /// Items are cleared first, so the control holds only the documents this wrapper supplies.
        /// </summary>
        private void Setup(CheckedListBox checkedListBox, Predicate<T> match)
        {
            checkedListBox.Items.Clear();
            List<T> docList = GetDocList(match);
            foreach (T doc in docList)
            {
                checkedListBox.Items.Add(doc);
            }
        }

        public bool Enabled
        {
            set { checkedListBox.Enabled = value; }
        }

        public bool Visible
        {
            set { checkedListBox.Visible = value; }
        }
    }
    #endregion

    #region Code and Doc
    /// <summary>
    /// Fills a checked list box with DocCode&lt;T&gt; items for an enum T and exposes the checked
    /// codes. Unlike CodeProperty, the predicate goes to GetDocCodeDictionary, while IsValid
    /// decides which enum values are listed.
    /// </summary>
    public abstract class DocCodeCheckedListBoxProperty<T>
    {
        private CheckedListBox checkedListBox;

        protected DocCodeCheckedListBoxProperty(CheckedListBox checkedListBox)
            : this(checkedListBox, code => true)
        {
        }

        protected DocCodeCheckedListBoxProperty(CheckedListBox checkedListBox, Predicate<T> match)
        {
            this.checkedListBox = checkedListBox;
            Setup(checkedListBox, match);
        }

        public List<T> CheckedList
        {
            get
            {
                // A new list of codes on each read, in display order.
                List<T> tList = new List<T>();
                foreach (DocCode<T> docCode in checkedListBox.CheckedItems)
                {
                    tList.Add(docCode.code);
                }
                return tList;
            }
            set
            {
                // Same rule as the id version: every item is rewritten, and codes absent from
                // value end up unchecked.
                for (int ii = 0; ii < checkedListBox.Items.Count; ii++)
                {
                    DocCode<T> docCode = checkedListBox.Items[ii] as DocCode<T>;
                    CheckState checkState = value.Contains(docCode.code) ? CheckState.Checked : CheckState.Unchecked;
                    checkedListBox.SetItemCheckState(ii, checkState);
                }
            }
        }

        /// <summary>
        /// Must hold an entry for every code where IsValid returns true, whatever the predicate, or
        /// Setup throws KeyNotFoundException.
        /// </summary>
        protected abstract Dictionary<T, DocCode<T>> GetDocCodeDictionary(Predicate<T> match);

        /// <summary>
        /// Decides which enum values become items; values for which it returns false never appear.
        /// </summary>
        protected abstract bool IsValid(T t);

        private void Setup(CheckedListBox checkedListBox, Predicate<T> match)
        {
            checkedListBox.Items.Clear();
            Dictionary<T, DocCode<T>> docCodeDictionary = GetDocCodeDictionary(match);
            // As in CodeProperty, T must be an enum, and items follow Enum.GetValues order.
            foreach (T code in Enum.GetValues(typeof(T)))
            {
                if (IsValid(code))
                {
                    DocCode<T> docCode = docCodeDictionary[code];
                    checkedListBox.Items.Add(docCode);
                }
            }
        }

        public bool Enabled
        {
            set { checkedListBox.Enabled = value; }
        }

        public bool Visible
        {
            set { checkedListBox.Visible = value; }
        }
    }
    #endregion

    #region Object
    /// <summary>
    /// Binds a property grid to a single T instance created with the wrapper, so the grid edits
    /// that object in place.
    /// </summary>
    public class ObjectProperty<T>
        where T : class, new()
    {
        private PropertyGrid propertyGrid;
        /// <summary>
        /// Never replaced after construction; the grid's SelectedObject keeps pointing at this
        /// instance.
        /// </summary>
        private T value = new T();

        public ObjectProperty(PropertyGrid propertyGrid)
        {
            this.propertyGrid = propertyGrid;
            this.propertyGrid.SelectedObject = this.value;
        }

        public bool Enabled
        {
            set { propertyGrid.Enabled = value; }
        }

        public bool Visible
        {
            set { propertyGrid.Visible = value; }
        }

        public T Value
        {
            get { return value; }
            // Copies the assigned object's members into the existing instance instead of swapping
            // it, so the grid stays bound. Assigning null throws NullReferenceException inside
            // Copy. The getter returns the live instance, so grid edits show through any reference
            // a caller kept.
            set { Util.Copy(value, this.value); }
        }
    }

    #endregion

    #region Utility Classes
    public static class Util
    {
        /// <summary>
        /// Copies the values of src's public instance fields, and of its public instance
        /// properties that can be read and written, onto dst. The members are those of src's
        /// runtime type, so dst must be of that type.
        /// </summary>
        public static void Copy(object src, object dst)
        {
            // Members come from src's runtime type. The copy is shallow: members of reference type
            // end up shared between src and dst.
            Type type = src.GetType();

            foreach (PropertyInfo propertyInfo in type.GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (propertyInfo.CanRead && propertyInfo.CanWrite)
                {
                    // Only properties with both a getter and a setter are copied; read-only or
                    // write-only ones are skipped.
                    propertyInfo.SetValue(dst, propertyInfo.GetValue(src, null), null);
                }
            }

            // Public fields are copied after the properties, so a field's copied value replaces
            // anything a property setter wrote to it.
            foreach (FieldInfo fieldInfo in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                fieldInfo.SetValue(dst, fieldInfo.GetValue(src));
            }
        }
    }

    /// <summary>
    /// The checks are meant to be chained: each takes the message from earlier checks and returns
    /// it untouched when it is not null. Only the first failure's message survives, and a null
    /// result means every check passed.
    /// </summary>
    public static class FormInputDataChecker
    {
        public static string CheckString(string msg, string name, string label)
        {
            // Both null and empty names fail; a name of only spaces passes.
            if(msg == null && string.IsNullOrEmpty(name))
                    msg = string.Format(ToolMessageContainer.Instance.GetMessage(ToolMessageCode.MSG_ERR_STRING), label);

            return msg;
        }

        public static string CheckCode<T>(string msg, T t, T invalid, string label)
        {
            // Compares with Equals, so t must not be null when T is a reference type.
            if (msg == null && t.Equals(invalid))
                msg = string.Format(ToolMessageContainer.Instance.GetMessage(ToolMessageCode.MSG_ERR_PARAM), label);

            return msg;
        }

        /// <summary>
        /// The range is inclusive at both ends. Example: with min 1 January and max 31 December, a
        /// date exactly equal to max passes.
        /// </summary>
        public static string CheckDateTime(string msg, DateTime dateTime, DateTime minDateTime, DateTime maxDateTime)
        {
            if (msg == null)
            {
                // Both bounds are passed as format arguments to the out-of-range message.
                if(!(minDateTime <= dateTime && dateTime <= maxDateTime))
                    msg = string.Format(ToolMessageContainer.Instance.GetMessage(ToolMessageCode.MSG_ERR_FORM_DATE_TIME_OUT_OF_RANGE), minDateTime, maxDateTime);
            }

            return msg;
        }
    }

    /// <summary>
    /// Immutable message type; the private constructor and private setters make the factory methods
    /// the only way to create one.
    /// </summary>
    public class ProgressReport
    {
        public enum ReportType
        {
            PROGRESS_CHANGED,
            LOG,
            ERROR,
        }

        public static ProgressReport CreateProgressChangedReport(int percent, string message, string desc)
        {
            // Only progress reports set Percent; log and error reports leave it at 0.
            return new ProgressReport() { Type = ProgressReport.ReportType.PROGRESS_CHANGED, Percent = percent, Message = message, Desc = desc };
        }

        public static ProgressReport CreateProgressChangedReport(int percent, string message)
        {
            // Desc is null when omitted.
            return CreateProgressChangedReport(percent, message, null);
        }

        public static ProgressReport CreateLogReport(string message, string desc)
        {
            return new ProgressReport() { Type = ProgressReport.ReportType.LOG, Message = message, Desc = desc };
        }

        public static ProgressReport CreateLogReport(string message)
        {
            // Log report with no description.
            return CreateLogReport(message, null);
        }

        public static ProgressReport CreateErrorReport(string message, string desc)
        {
            return new ProgressReport() { Type = ProgressReport.ReportType.ERROR, Message = message, Desc = desc };
        }

        public static ProgressReport CreateErrorReport(string message)
        {
            // Error report with no description.
            return CreateErrorReport(message, null);
        }

        /// <summary>
        /// Private, so Type always matches the factory method that was called.
        /// </summary>
        private ProgressReport()
        {
        }

        public ProgressReport.ReportType Type { get; private set; }
        public int Percent { get; private set; }
        public string Message { get; private set; }
        public string Desc { get; private set; }
    }
    #endregion
}

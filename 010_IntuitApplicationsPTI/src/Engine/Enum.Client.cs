/*
 * Enumerations for query, output and field options. DoQueryOptions and GenResultTableOptions are
 * bit sets whose members can be combined with OR. PermissionLevel, QueryOutputFormat, FieldType
 * and FieldMode each hold one value. FieldType numbers run from Checkbox 0 to Url 12 in
 * declaration order, so inserting a member shifts every later value. FieldMode spells out 0 to 2.
 */
namespace Intuit.Applications.PTI.Engine
{
    using System;

    /// <summary>
    /// Client Interface (Private) for CLarityOne calls 
    /// </summary>
    public enum PermissionLevel
    {
        /// <summary>
        /// Declared first, so none is the value 0 and the default.
        /// </summary>
        none,
        any,
        own
    }

    /// <summary>
    /// Flags changes only how combined values are printed, for example "nvw, sortorder_A" for 0x3;
    /// the bit values themselves are written by hand.
    /// </summary>
    [Flags]
    public enum DoQueryOptions
    {
        nvw = 0x1,   // "No Virtual Worksheets"

        sortorder_A = 0x2,

        /// <summary>
        /// Nothing in the enum stops sortorder_A and sortorder_D from being set together.
        /// </summary>
        sortorder_D = 0x4 
    }

    [Flags]
    public enum GenResultTableOptions 
    {
        /// <summary>
        /// No Error messages
        /// </summary>
        ned = 0x1,

        /// <summary>
        /// No Virtual Worksheets
        /// </summary>
        nvw = 0x2,

        phd = 0x4,

        /// <summary>
        /// The values jump from 0x4 to 0x10, leaving 0x8 unused.
        /// </summary>
        abs = 0x10,

        /// <summary>
        /// Comman separated
        /// </summary>
        csv = 0x20,

        /// <summary>
        /// Tab separated
        /// </summary>
        tsv = 0x40,

        /// <summary>
        /// The sort bits here are 0x80 and 0x100, not the 0x2 and 0x4 of DoQueryOptions. Casting
        /// between the two enums therefore changes meaning: DoQueryOptions.sortorder_A cast to
        /// GenResultTableOptions is nvw.
        /// </summary>
        sortorder_A = 0x80,

        sortorder_D = 0x100 
    }

    /// <summary>
    /// The values for the QueryOutputFormat specify how the results
    /// for a query should be displayed quantity-wise.
    /// </summary>
    public enum QueryOutputFormat
    {
        /// <summary>
        /// Show all query results in a single table without any breakdowns.
        /// </summary>
        Flat,
        /// <summary>
        /// Show query results in multiple tables, as needed, broken down by
        /// virtual worksheet (the queried instance, the return, the client),
        /// tax form (for instance, Schedule C), or tax form instance.
        /// </summary>
        Structured
    }

    /// <summary>
    /// The FieldType enum provides the list of all possible types for data to
    /// be stored in an item.
    /// </summary>
    /// <remarks>
    /// The enum is used by the SapiField.FieldType property to specify a field's type.  Unfortunately the enum C# by default defines the enum values as integers
    /// </remarks>
    public enum FieldType
    {
        /// <summary>
        /// Checkbox is a marker for a boolean value
        /// </summary>
        Checkbox = 0,
        /// <summary>
        /// To represent a hyperlink value
        /// </summary>
        Dblink,
        /// <summary>
        /// To represent a date value
        /// </summary>
        Date,
        /// <summary>
        /// To represent a duration value
        /// </summary>
        Duration,
        /// <summary>
        /// To represent an Email value
        /// </summary>
        Email,
        /// <summary>
        /// To represent a File value
        /// </summary>
        File,
        /// <summary>
        /// To represent a float value
        /// </summary>
        Float,
        /// <summary>
        /// To represent a currency value
        /// </summary>
        Currency,
        /// <summary>
        /// To represent a rating value
        /// </summary>
        Rating,
        /// <summary>
        /// To represent a phone value
        /// </summary>
        Phone,
        /// <summary>
        /// To represent a text string value
        /// </summary>
        Text,
        /// <summary>
        /// To represent a timeofDay timestamp value
        /// </summary>
        Timeofday,
        /// <summary>
        /// To represent a URL value
        /// </summary>
        Url
    }

    /// <summary>
    /// The FieldMode enum provides the list of all possible modes for interpreting a field value
    /// </summary>
    /// <remarks>
    /// The enum is used by the SapiField.FieldMode property to specify a field's mode.
    /// it specifies how the string value is to be decoded (parsed).  Unfortunately the enum C# by default defines the enum values as integers
    /// </remarks>
    public enum FieldMode
    {
        /// <summary>
        /// Standard mode causes the string value to be interpreted as a string value
        /// </summary>
        Standard = 0,
        /// <summary>
        /// Formula mode causes the string value to be interpreted as a formula
        /// </summary>
        Formula = 1,
        /// <summary>
        /// Lookup mode causes the string value to be interpreted as a lookup identifier
        /// </summary>
        Lookup = 2
    }
}

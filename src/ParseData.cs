using System;
using System.Globalization;
using System.Reflection;

public class ParseData
{
    /// <summary>
    /// Makes one object of the type from each of count lines from start. The tab-separated columns
    /// fill the type's public fields in the order they are declared: numbers, text, true/false and
    /// enum values by name.
    /// </summary>
    public static object[] ParseObjects(Type type, string[] lines, int start, int count)
    {
        FieldInfo[] fields = type.GetFields();
        Array.Sort(fields, (a, b) => a.MetadataToken.CompareTo(b.MetadataToken));
        object[] objs = new object[count];
        for (int i = 0; i < count; i++)
        {
            string[] columns = lines[start + i].Split('\t');
            objs[i] = Activator.CreateInstance(type);
            for (int j = 0; j < fields.Length; j++)
            {
                Type fieldType = fields[j].FieldType;
                string column = columns[j].Trim();
                fields[j].SetValue(objs[i], fieldType.IsEnum ? Enum.Parse(fieldType, column) : Convert.ChangeType(column, fieldType, CultureInfo.InvariantCulture));
            }
        }
        return objs;
    }
}

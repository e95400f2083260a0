/*
 * Turns each CalcType into the label the user sees, and wraps a CalcType so that a combo box,
 * which shows each item's ToString, displays that label while the item still carries the enum
 * value.
 */
namespace CalcLesson
{
    // 計算の種類の表示名
    public static class CalcTypeClass
    {
        public static string ToString(CalcType type)
        {
            switch (type)
            {
                case CalcType.Multiple:
                    return "かけざん";
                case CalcType.Add:
                    return "たしざん";
                case CalcType.Sub:
                    return "ひきざん";
                case CalcType.Divide:
                    return "わりざん";
                case CalcType.EasyAdd:
                    return "かんたん たしざん";
                case CalcType.EasySub:
                    return "かんたん ひきざん";
            }
            // A value the switch does not list, such as a number cast to CalcType, falls back to
            // the enum's own name or number.
            return type.ToString();
        }
    }

    // コンボボックスに入れる計算の種類
    public class CalcTypeItem
    {
        public CalcType Value;

        public CalcTypeItem(CalcType type)
        {
            Value = type;
        }

        public override string ToString()
        {
            return CalcTypeClass.ToString(Value);
        }
    }
}

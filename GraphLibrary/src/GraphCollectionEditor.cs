/*
 * Designer collection editor for the graph list; it offers the four listed graph types as new
 * items and uses GraphXY as the default item type.
 */
using System;

namespace GraphLibrary
{
    using System.ComponentModel.Design;
    class GraphCollectionEditor : CollectionEditor
    {
        private Type[] supportTypes = new Type[] { typeof(GraphXY), typeof(GraphHistogram), typeof(GraphLine), typeof(GraphBGColor)};

        public GraphCollectionEditor(Type type) : base(type)
        {

        }

        protected override Type[] CreateNewItemTypes()
        {
            //イベント「新しいアイテム」で選択可能なアイテムを指定する
            return supportTypes;
        }

        protected override Type CreateCollectionItemType()
        {
            //未定義の場合、ダイアログの下部にある新規作成ボタンでの返り
            return typeof(GraphXY);
        }
    }
}

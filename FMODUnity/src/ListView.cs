using System.Collections;
using UnityEditor;
using UnityEditorInternal;
using UnityEngine;

namespace FMODUnity
{
    // Like ReorderableList but takes a minimum of vertical space with no bottom bar
    // Elements are drawn through a callback that also receives the right edge of the label
    public class ListView : ReorderableList
    {
        /// <summary>
        /// The label's right edge is passed separately because the content rect starts well to its
        /// right, so a callback can place its own label text.
        /// </summary>
        public delegate void DrawElementWithLabelDelegate(Rect rect, float labelRight, int index, bool active, bool focused);
        public DrawElementWithLabelDelegate drawElementWithLabelCallback = null;

        public ListView(IList elements) : base(elements)
        {
        }

        public void DrawLayout()
        {
            // A new style is built on every call, using the built-in "OL Title" style for the
            // frame.
            GUIStyle elementStyle = new GUIStyle("OL Title");

            // Expand horizontally and size to content
            Rect area = GUILayoutUtility.GetRect(0.0f, GetHeight(), GUILayout.ExpandWidth(true));

            // The box starts one pixel in and is one pixel narrower, so its left border lines up
            // with the list area.
            GUI.Box(new Rect(area.x + 1, area.y, area.width - 1, area.height), "", elementStyle);

            float yMin = area.yMin;

            // Rows have a fixed height of 16, so the drawn rows can run past the GetHeight() area
            // when that height differs.
            for (int i = 0; i < list.Count; ++i)
            {
                float height = 16.0f;
                // The element rect starts at x 0, not area.x, so the column layout is measured
                // from the left of the view.
                Rect elementRect = new Rect(0, yMin, area.width, height);
                // Rows are always drawn as neither active nor focused, so this view shows no
                // selection state.
                DrawElement(elementRect, i, false, false);
                yMin += height;
            }
        }

        private void DrawElement(Rect rect, int index, bool active, bool focused)
        {
            // We add 5% spacing between label and content as the default ratios are a bit cramped.
            const float spacingFactor = 0.05f;
            float totalWidth = rect.xMax - rect.xMin;
            // Draggable lists put the colon at a quarter of the width and the content at half;
            // others use 66% and 80%. At a width of 400 and not draggable, the colon is at 264 and
            // the content at 320.
            float colonX = rect.xMin + totalWidth * (draggable ? 0.25f : 0.66f);
            float contentX = rect.xMin + totalWidth * (draggable ? 0.5f : 0.8f);
            float labelLeft = rect.xMin + 18;
            // Half of the 5% spacing comes off the label side. At a width of 400 and not
            // draggable: 264 - 10 - 18 = 236 wide.
            float labelWidth = colonX - spacingFactor * 0.5f * totalWidth - labelLeft;
            float contentLeft = contentX + spacingFactor * 0.5f * totalWidth;
            float contentWidth = rect.xMax - contentLeft;

            Rect labelRect = new Rect(labelLeft, rect.yMin, labelWidth, rect.height);
            Rect contentRect = new Rect(contentLeft, rect.yMin, contentWidth, rect.height);

            // The callback must be set before drawing; if it is null this throws.
            drawElementWithLabelCallback(contentRect, labelRect.xMax, index, active, focused);
        }
    }
}

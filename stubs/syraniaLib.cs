// Stand-in for syraniaLib, the input and debug library: DKInput reads the engine's Input,
// touch first and the mouse otherwise; SDebug writes to Debug.Log.
using UnityEngine;

namespace syraniaLib
{
    public static class DKInput
    {
        public enum InputType
        {
            Touch,
            Mouse
        }

        public static InputType GetInputType()
        {
            return Input.touchCount > 0 ? InputType.Touch : InputType.Mouse;
        }

        public static int GetTMCount()
        {
            if (GetInputType() == InputType.Touch)
            {
                return Input.touchCount;
            }
            return IsMouseLeftButtonDown() ? 1 : 0;
        }

        public static Vector3 GetTMPosition()
        {
            if (GetInputType() == InputType.Touch)
            {
                return Input.GetTouch(0).position;
            }
            return Input.mousePosition;
        }

        public static TouchPhase GetTouchPhase()
        {
            return Input.GetTouch(0).phase;
        }

        public static bool IsMouseLeftButtonDown()
        {
            return Input.GetMouseButton(0);
        }
    }

    public class SDebug
    {
        private static SDebug m_instance;

        public static SDebug GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new SDebug();
            }
            return m_instance;
        }

        public void Write(string text)
        {
            Debug.Log(text);
        }
    }
}

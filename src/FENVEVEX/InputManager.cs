/*
 * Maps logical gamepad buttons and axes to Unity input and stores that mapping. Init creates the
 * shared InputM and loads a JoyStickAxis from disk, or builds defaults when none comes back. The
 * button queries look up the KeyCode name stored for a logical button and parse it on every call.
 * The axis getters read Unity axes named by the JoyStickAxis constants and flip them with the
 * stored invert factors. Setters change only the JoyStickAxis in memory, and Save must be called
 * to write it back to the path Load reads.
 */
using UnityEngine;
using System.Collections.Generic;

namespace FENVEVEX
{
    /// <summary>
    /// 游戏手柄键盘类
    /// </summary>
    public class InputManager : MonoBehaviour
    {
        /// <summary>
        /// 游戏手柄键盘类
        /// </summary>
        public static InputManager InputM;

        /// <summary>
        /// 游戏手柄设置
        /// </summary>
        public JoyStickAxis JSA;

        /// <summary>
        /// Must run before anything is used through InputM, because JSA stays null on the new
        /// instance until Load assigns it.
        /// </summary>
        public static void Init()
        {
            InputM = new InputManager();
            InputM.Load();
        }

        #region 摇杆轴向设置方法

        /// <summary>
        /// 左杆方向
        /// </summary>
        /// <returns></returns>
        public float GetHorizontalL()
        {
            // Mathf.Sign returns 1 for zero and for positive values, so only a negative invert
            // factor flips the axis. The axis name must exist in the project's input settings, or
            // Input.GetAxis throws.
            return Mathf.Sign(JSA.Invert_H_L) * Input.GetAxis(JoyStickAxis.H_L);
        }
        public float GetVerticalL()
        {
            return Mathf.Sign(JSA.Invert_V_L) * Input.GetAxis(JoyStickAxis.V_L);
        }
        /// <summary>
        /// 右杆方向
        /// </summary>
        /// <returns></returns>
        public float GetHorizontalR()
        {
            return Mathf.Sign(JSA.Invert_H_R) * Input.GetAxis(JoyStickAxis.H_R);
        }
        public float GetVerticalR()
        {
            return Mathf.Sign(JSA.Invert_V_R) * Input.GetAxis(JoyStickAxis.V_R);
        }
        /// <summary>
        /// D键方向
        /// </summary>
        /// <returns></returns>
        public float GetHorizontalD()
        {
            // The D-pad directions are read as axes too, under the H_D and V_D names.
            return Mathf.Sign(JSA.Invert_H_D) * Input.GetAxis(JoyStickAxis.H_D);
        }
        public float GetVerticalD()
        {
            return Mathf.Sign(JSA.Invert_V_D) * Input.GetAxis(JoyStickAxis.V_D);
        }
        #endregion

        /// <summary>
        /// 设置游戏手柄轴向反向
        /// </summary>
        public void SetHLInvert(float value)
        {
            // Any value is accepted, but the axis getters use only its sign, so -0.5 inverts just
            // as -1 does.
            JSA.Invert_H_L = value;
        }

        public void SetVLInvert(float value)
        {
            JSA.Invert_V_L = value;
        }
        public void SetHRInvert(float value)
        {
            JSA.Invert_H_R = value;
        }
        public void SetVRInvert(float value)
        {
            JSA.Invert_V_R = value;
        }
        public void SetHDInvert(float value)
        {
            JSA.Invert_H_D = value;
        }
        public void SetVDInvert(float value)
        {
            JSA.Invert_V_D = value;
        }

        /// <summary>
        /// 通过定义的字符串获取对应的键值
        /// </summary>
        /// <param name="keycode">JoyStickAxis定义的字符</param>
        /// <returns></returns>
        public bool GetButton(string keycode)
        {
            // The key must be in AxisDic or the indexer throws KeyNotFoundException, and its value
            // must name a KeyCode member or Enum.Parse throws. The axis keys hold empty strings by
            // default, so calling this with H_L and the like fails.
            if (Input.GetKey((KeyCode)System.Enum.Parse(typeof(KeyCode), JSA.AxisDic[keycode])))
            {
                return true;
            }
            return false;
        }
        public bool GetButtonDown(string keycode)
        {
            // Same lookup as GetButton, but true only on the frame the key goes down.
            if (Input.GetKeyDown((KeyCode)System.Enum.Parse(typeof(KeyCode), JSA.AxisDic[keycode])))
            {
                return true;
            }
            return false;
        }
        public bool GetButtonUp(string keycode)
        {
            // True only on the frame the key is released.
            if (Input.GetKeyUp((KeyCode)System.Enum.Parse(typeof(KeyCode), JSA.AxisDic[keycode])))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 设置手柄或键盘键值
        /// </summary>
        /// <param name="keycode">JoyStickAxis的常量字符串</param>
        /// <param name="value"></param>
        public void SetButtonKeycode(string keycode, string value)
        {
            // Unknown logical names are ignored rather than added, so the key set stays the one
            // Load created. The value is not checked here; an invalid KeyCode name only fails
            // later, in the button queries.
            if (JSA.AxisDic.ContainsKey(keycode))
            {
                JSA.AxisDic[keycode] = value;
            }
        }
        /// <summary>
        /// 保存摇杆设定
        /// </summary>
        public void Save()
        {
            string DataPath = MethodLibrary.ApplicationPath();
            // Writes to the same folder and name that Load reads, so a saved mapping is picked up
            // by the next Load.
            MethodLibrary.SaveData(JSA, DataPath + "/InputData/", "InputData");
        }
        /// <summary>
        /// 加载摇杆设定
        /// </summary>
        public void Load()
        {
            string DataPath = MethodLibrary.ApplicationPath();

            // The cast yields null when LoadData returns null or an object of another type; both
            // cases fall back to a fresh instance with every invert factor at 1.
            JSA = MethodLibrary.LoadData(DataPath + "/InputData/", "InputData") as JoyStickAxis;

            // 判断数据,没有则初始化
            if (JSA == null)
            {
                JSA = new JoyStickAxis();
            }
            // 重置数据，数据丢失
            if (JSA.AxisDic.Count < 1)
            {
                // Only an empty dictionary is refilled; a stored dictionary that is missing some
                // names is kept as it is. The defaults map A, B, X, Y, LT, RT, LB, RB, START and
                // SELECT to JoystickButton0 through 9, in that order.
                JSA.AxisDic.Add(JoyStickAxis.A, KeyCode.JoystickButton0.ToString());
                JSA.AxisDic.Add(JoyStickAxis.B, KeyCode.JoystickButton1.ToString());
                JSA.AxisDic.Add(JoyStickAxis.X, KeyCode.JoystickButton2.ToString());
                JSA.AxisDic.Add(JoyStickAxis.Y, KeyCode.JoystickButton3.ToString());
                JSA.AxisDic.Add(JoyStickAxis.LT, KeyCode.JoystickButton4.ToString());
                JSA.AxisDic.Add(JoyStickAxis.RT, KeyCode.JoystickButton5.ToString());
                JSA.AxisDic.Add(JoyStickAxis.LB, KeyCode.JoystickButton6.ToString());
                JSA.AxisDic.Add(JoyStickAxis.RB, KeyCode.JoystickButton7.ToString());
                JSA.AxisDic.Add(JoyStickAxis.START, KeyCode.JoystickButton8.ToString());
                JSA.AxisDic.Add(JoyStickAxis.SELECT, KeyCode.JoystickButton9.ToString());
                //加载一个空
                JSA.AxisDic.Add(JoyStickAxis.H_L, string.Empty);
                JSA.AxisDic.Add(JoyStickAxis.V_L, string.Empty);
                JSA.AxisDic.Add(JoyStickAxis.H_R, string.Empty);
                JSA.AxisDic.Add(JoyStickAxis.V_R, string.Empty);
                JSA.AxisDic.Add(JoyStickAxis.H_D, string.Empty);
                JSA.AxisDic.Add(JoyStickAxis.V_D, string.Empty);
                Debug.Log("初始化字典");
            }
            // After the defaults are filled in, the count is 16.
            Debug.Log("JoyStick:数据加载完成！Length=" + JSA.AxisDic.Count);
        }
    }

    /// <summary>
    /// 摇杆设置类
    /// </summary>
    [System.Serializable]
    public class JoyStickAxis
    {
        #region JoyStick键常量设定
        /// <summary>
        /// A键
        /// </summary>
        public const string A = "A";
        /// <summary>
        /// B键
        /// </summary>
        public const string B = "B";
        /// <summary>
        /// X键
        /// </summary>
        public const string X = "X";
        /// <summary>
        /// Y键
        /// </summary>
        public const string Y = "Y";
        /// <summary>
        /// LT键
        /// </summary>
        public const string LT = "LT";
        /// <summary>
        /// RT键
        /// </summary>
        public const string RT = "RT";
        /// <summary>
        /// LB键
        /// </summary>
        public const string LB = "LB";
        /// <summary>
        /// RB键
        /// </summary>
        public const string RB = "RB";
        /// <summary>
        /// START键
        /// </summary>
        public const string START = "START";
        /// <summary>
        /// SELECT键
        /// </summary>
        public const string SELECT = "SELECT";
        #endregion

        #region 摇杆轴常量
        /// <summary>
        /// 左摇杆水平轴
        /// </summary>
        public const string H_L = "H_L";
        /// <summary>
        /// 左摇杆垂直轴
        /// </summary>
        public const string V_L = "V_L";
        /// <summary>
        /// 右摇杆水平轴
        /// </summary>
        public const string H_R = "H_R";
        /// <summary>
        /// 右摇杆垂直轴
        /// </summary>
        public const string V_R = "V_R";
        /// <summary>
        /// D键水平方向
        /// </summary>
        public const string H_D = "H_D";
        /// <summary>
        /// D键垂直方向
        /// </summary>
        public const string V_D = "V_D";

        #endregion

        /// <summary>
        /// 手柄键字典
        /// </summary>
        public Dictionary<string, string> AxisDic = new Dictionary<string, string>();

        /// <summary>
        /// 左摇杆水平轴向反向(1无/-1反向)
        /// </summary>
        public float Invert_H_L = 1;
        /// <summary>
        /// 左摇杆垂直轴向反向
        /// </summary>
        public float Invert_V_L = 1;
        /// <summary>
        /// 右摇杆水平轴向反向
        /// </summary>
        public float Invert_H_R = 1;
        /// <summary>
        /// 右摇杆垂直轴向反向
        /// </summary>
        public float Invert_V_R = 1;
        /// <summary>
        /// D键水平轴向反向
        /// </summary>
        public float Invert_H_D = 1;
        /// <summary>
        /// D键垂直轴向反向
        /// </summary>
        public float Invert_V_D = 1;
    }
}

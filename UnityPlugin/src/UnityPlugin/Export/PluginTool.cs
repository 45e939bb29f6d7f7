/*
 * Provides one shared PluginTool that forwards platform queries (resource path, bundle id and
 * version, device id, file access) and analytics calls (BA, Umeng, event stream) to an IPluginTool
 * handed to Init. Until Init gets a non-null implementation, each query returns an empty string,
 * null or false, and each analytics call returns without forwarding. PushEvent puts PluginEvent
 * records in a first-in, first-out queue that the logic layer empties one at a time with PopEvent.
 * The caller can fill in an event's Param and CallBack after it has been queued.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
namespace UnityPlugin.Export
{
    /// <summary>
    /// Plugin提供给外部模块的接口
    /// </summary>
    public enum EnumPluginEventType
    {
        /// <summary>
        /// Outcomes carried in PluginEvent.Type; the underlying values follow declaration order
        /// starting at 0.
        /// </summary>
        ePluginEventType_Login_Success,
        ePluginEventType_Login_Fail,

        ePluginEventType_Pay_Success,

        ePluginEventType_Pay_Fail,

        ePluginEventType_Pay_Cancel,

        ePluginEventType_ShareSuccess,

        ePluginEventType_ShareFail,

        ePluginEventType_FBInviteSuccess,

        ePluginEventType_FBInviteFail,

        ePluginEventType_ViewRewardAdSuccess,

        ePluginEventType_ViewRewardAdFail
    }

    /// <summary>
    /// One queued notification: PushEvent sets Type, while Param and CallBack stay null unless the
    /// caller sets them on the returned object.
    /// </summary>
    public class PluginEvent
    {
        public EnumPluginEventType Type { get; set; }
        public string Param { get; set; }
        public System.Action CallBack { get; set; }
    }
    public class PluginTool
    {
        /// <summary>
        /// Created on the first Singleton read; because the constructor is private, that getter is
        /// the only way to get an instance.
        /// </summary>
        private static PluginTool mInst = null;
        public static PluginTool Singleton
        {
            get
            {
                if (mInst == null)
                {
                    mInst = new PluginTool();
                }
                return mInst;
            }
        }
        public string OutputInfo { get; set; }
        // 外界log
        public void SetLog(Utility.Export.IXLog log)
        {
            // Sends all later Logger output to the given sink; passing null makes Logger fall back
            // to the Unity console.
            Logger.Init(log);
        }
        /// <summary>
        /// Stays null until Init receives a non-null argument; every forwarding method below checks
        /// it before calling through.
        /// </summary>
        IPluginTool m_pluginToolImpl = null;
        /// <summary>
        /// Events leave through PopEvent in the same order PushEvent added them.
        /// </summary>
        Queue<PluginEvent> m_queuePluginEvent = new Queue<PluginEvent>();
        private PluginTool()
        {

        }
        /// <summary>
        /// A null argument returns false and leaves any earlier implementation in place. Otherwise
        /// the implementation is stored before its own Init runs, so it stays installed even when
        /// that Init returns false, and the forwarding methods will still use it.
        /// </summary>
        public bool Init(IPluginTool pluginTool)
        {
            if (null == pluginTool)
            {
                return false;
            }

            m_pluginToolImpl = pluginTool;
            Logger.Debug("================PluginTool Init================");
            return m_pluginToolImpl.Init();
        }
        public void  UnInit()
        {
            
        }

        
        /// <summary>
        /// Any exception raised inside the try block is written through Logger.Fatal instead of
        /// reaching the caller.
        /// </summary>
        public void Update()
        {
            try
            {
            }
            catch (Exception e)
            {
                Logger.Fatal(e.ToString());
            }
        }

        //逻辑层读取，一次读一个
        public bool PopEvent(out PluginEvent pluginEvent)
        {
            if (m_queuePluginEvent.Count > 0)
            {
                pluginEvent = m_queuePluginEvent.Dequeue(); 
                return true;
            }
            else
            {
                pluginEvent = null;
                return false;
            }
        }

        /// <summary>
        /// Logs the type and queues a new event, then returns that same object so the caller can
        /// set Param or CallBack on it before PopEvent hands it out.
        /// </summary>
        public PluginEvent PushEvent(EnumPluginEventType ePluginEventType)
        {
            Logger.Debug(string.Format("PushEvent:{0}", ePluginEventType));
            PluginEvent pluginEvent = new PluginEvent();
            pluginEvent.Type = ePluginEventType;
            m_queuePluginEvent.Enqueue(pluginEvent);
            return pluginEvent;
        }
        //得到平台相关资源的目录,不包括放在Assets下的资源，放在StreamingAssets，如AssetBundle在Android下则为jar
        //：路径末尾不带"/"
        public String GetResPath()
        {
            if (m_pluginToolImpl == null)
            {
                return string.Empty;
            }
            // Without an implementation the method returns string.Empty rather than null.
            return m_pluginToolImpl.GetResPath();
          
        }
        /// <summary>
        /// 获取APP唯一包名
        /// </summary>
        /// <returns></returns>
        public string GetBundleId()
        {
            if (m_pluginToolImpl == null)
            {
                return string.Empty;
            }
            return m_pluginToolImpl.GetBundleId();
        }

        /// <summary>
        /// 获取应用版本号 例如 1.0.0
        /// </summary>
        /// <returns></returns>
        public string GetBundleVersion()
        {
            if (m_pluginToolImpl == null)
            {
                return string.Empty;
            }
            return m_pluginToolImpl.GetBundleVersion();
        }

        /// <summary>
        /// Returns null, not an empty array, when no implementation is set, so callers must check
        /// for null before reading the bytes.
        /// </summary>
        public byte[] OpenFile(string strPath)
        {
            if (m_pluginToolImpl == null)
            {
                return null;
            }
            return m_pluginToolImpl.OpenFile(strPath);
        }

        /// <summary>
        /// Reports false whenever no implementation is set, whether or not the file exists.
        /// </summary>
        public bool FileExist(string srcPath)
        {
            if (m_pluginToolImpl == null)
            {
                return false;
            }
            return m_pluginToolImpl.FileExist(srcPath);
        }

        public string GetDeviceId()
        {
            if (m_pluginToolImpl == null)
            {
                return string.Empty;
            }
            return m_pluginToolImpl.GetDeviceId();
        }

        /// <summary>
        /// Unlike the other forwarding methods, a missing implementation here is reported through
        /// Logger.Error rather than passed over silently.
        /// </summary>
        public void ShowSharePlatformList(string strImagePath)
        {
            if (m_pluginToolImpl != null) 
            {
                m_pluginToolImpl.ShowSharePlatformList(strImagePath);
            }
            else
            {
                Logger.Error("null == m_pluginToolImpl");
            }
        }

        // (Ba) Behavior Analysis 行为分析
        public void BA(String evt, Dictionary<String, System.Object> param)
        {
            Logger.Debug("===============pluginTool BA====================");
            if (null == m_pluginToolImpl)
            {
                return;
            }
            Logger.Debug("===============pluginTool BA====================" + evt);
            m_pluginToolImpl.BA(evt, param);
        }

        // 友盟
        public void UmengEvent(String eventId)
        {
            if (null == m_pluginToolImpl)
            {
                return;
            }
            m_pluginToolImpl.UmengEvent(eventId);
        }

        /// <summary>
        /// The attributes dictionary is passed through unchanged; this method does not check it for
        /// null or read it.
        /// </summary>
        public void UmengEvent(String eventId, Dictionary<String, String> attributes)
        {
            if (null == m_pluginToolImpl)
            {
                return;
            }
            m_pluginToolImpl.UmengEvent(eventId, attributes);
        }

        /// <summary>
        /// Same as the two-argument overload, with value also forwarded to the matching interface
        /// overload.
        /// </summary>
        public void UmengEvent(String eventId, Dictionary<String, String> attributes, int value)
        {
            if (null == m_pluginToolImpl)
            {
                return;
            }
            m_pluginToolImpl.UmengEvent(eventId, attributes,value);
        }
        
        /// <summary>
        /// PluginTool keeps no record that pairs a Begin with its End; each call is forwarded on
        /// its own with its eventId.
        /// </summary>
        public void UmengEventBegin(String eventId)
        {
            if (null == m_pluginToolImpl)
            {
                return;
            }
            m_pluginToolImpl.UmengEventBegin(eventId);
        }

        public void UmengEventEnd(String eventId)
        {
            if (null == m_pluginToolImpl)
            {
                return;
            }
            m_pluginToolImpl.UmengEventEnd( eventId);
        }
        /// <summary>
        /// Start, finish and fail for a level are three separate forwards keyed by the level
        /// string; PluginTool does not check their order.
        /// </summary>
        public void UmengStartLevel(String level)
        {
            if (null == m_pluginToolImpl)
            {
                return;
            }
            m_pluginToolImpl.UmengStartLevel(level);
        }

        public void UmengFinishLevel(String level)
        {
            if (null == m_pluginToolImpl)
            {
                return;
            }
            m_pluginToolImpl.UmengFinishLevel(level);
        }

        public void UmengFailLevel(String level)
        {
            if (null == m_pluginToolImpl)
            {
                return;
            }
            m_pluginToolImpl.UmengFailLevel(level);
        }

        /// <summary>
        /// item, amount and price go to the implementation as given, with no range checks here, so
        /// zero or negative values pass through.
        /// </summary>
        public void UmengBuy(String item, int amount, double price)
        {
            if (null == m_pluginToolImpl)
            {
                return;
            }
            m_pluginToolImpl.UmengBuy(item, amount,price);
        }

        public void UmengUse(String item, int amount, double price)
        {
            if (null == m_pluginToolImpl)
            {
                return;
            }
            m_pluginToolImpl.UmengUse( item, amount, price);
        }
        // event stream 事件流
        public void EventStream_ButtonClicked(String button_id, String element_id)
        {
            if (null == m_pluginToolImpl)
            {
                return;
            }
            m_pluginToolImpl.EventStream_ButtonClicked(button_id,element_id);
        }

        public void EventStream_Level_started(int level_mode, String map_id)
        {
            if (null == m_pluginToolImpl)
            {
                return;
            }
            m_pluginToolImpl.EventStream_Level_started( level_mode,map_id);
        }

        /// <summary>
        /// The four EventStream_Level_played overloads differ only in which of easymode_step,
        /// total_tries and level_duration they carry. Each one calls the interface overload with
        /// the same parameter list.
        /// </summary>
        public void EventStream_Level_played(int level_mode, int easymode_step, int total_tries, int level_duration, String map_id)
        {
            if (null == m_pluginToolImpl)
            {
                return;
            }
            m_pluginToolImpl.EventStream_Level_played( level_mode,easymode_step,total_tries,level_duration,map_id);
        }
        public void EventStream_Level_played(int level_mode, int easymode_step, int total_tries, String map_id)
        {
            if (null == m_pluginToolImpl)
            {
                return;
            }
            m_pluginToolImpl.EventStream_Level_played(level_mode, easymode_step, total_tries, map_id);
        }

        public void EventStream_Level_played(int level_mode, int level_duration, String map_id)
        {
            if (null == m_pluginToolImpl)
            {
                return;
            }
            m_pluginToolImpl.EventStream_Level_played( level_mode, level_duration,map_id);
        }
        public void EventStream_Level_played(int level_mode, String map_id)
        {
            if (null == m_pluginToolImpl)
            {
                return;
            }
            m_pluginToolImpl.EventStream_Level_played( level_mode,map_id);
        }

        /// <summary>
        /// name and step are forwarded as given; no step order is enforced here.
        /// </summary>
        public void EventStream_Funnel(String name, int step)
        {
            if (null == m_pluginToolImpl)
            {
                return;
            }
            m_pluginToolImpl.EventStream_Funnel(name, step);
        }
    }

    /// <summary>
    /// The contract a platform layer implements. PluginTool.Init calls Init when it receives the
    /// implementation, and PluginTool forwards every other member under the same name and
    /// arguments.
    /// </summary>
    public interface IPluginTool
    {
        bool Init();
        bool FileExist(string srcPath);
        byte[] OpenFile(string srcPath);
        string GetDeviceId();
        string GetResPath();
        string GetBundleId();
        string GetBundleVersion();
        void ShowSharePlatformList(string strImagePath);
        // (Ba) Behavior Analysis 行为分析
        void BA(String evt, Dictionary<String, System.Object> param);
        // 友盟 Umeng
        void UmengEvent(String eventId);
        void UmengEvent(String eventId, Dictionary<String, String> attributes);
        void UmengEvent(String eventId, Dictionary<String, String> attributes,int value);
        void UmengEventBegin(String eventId);
        void UmengEventEnd(String eventId);
        void UmengStartLevel(String level);
        void UmengFinishLevel(String level);
        void UmengFailLevel(String level);
        void UmengBuy(String item, int amount, double price);
        void UmengUse(String item, int amount,double price);
        // event stream 事件流
        void EventStream_ButtonClicked(String button_id, String element_id);
        void EventStream_Level_started(int level_mode, String map_id);
        void EventStream_Level_played(int level_mode, int easymode_step, int total_tries, int level_duration, String map_id);
        void EventStream_Level_played(int level_mode, int easymode_step, int total_tries, String map_id);
        void EventStream_Level_played(int level_mode, int level_duration, String map_id);
        void EventStream_Level_played(int level_mode, String map_id);
        void EventStream_Funnel(String name, int step);
    }

    /// <summary>
    /// A source of an IPluginTool, whose result can be passed to PluginTool.Init.
    /// </summary>
    public interface IPluginToolImplManager
    {
        IPluginTool GetPluginTool();
    }

    
}

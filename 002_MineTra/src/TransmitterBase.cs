using System;
using System.Drawing.Printing;

namespace MineTra
{
    /// <summary>
    /// 提供变送器通信的基类。
    /// </summary>
    [Serializable()]
    public abstract class TransmitterBase
    {

        /// <summary>
        /// 初始化变送器（具备变送器的名称）。
        /// </summary>
        /// <param name="name">变送器的名称。</param>
        public TransmitterBase(string name)
        {
            Name = name;
        }

        #region 公共属性

        /// <summary>
        /// 获取变送器的名称。
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// 获取该 协议 使用的报表打印文档。
        /// </summary>
        public PrintDocument PrintDocument
        {
            get
            {
                // Created lazily because the field is not serialized and is null after
                // deserialization; the page handler is attached once, when the document is
                // created.
                if (printDocument == null)
                {
                    printDocument = new PrintDocument();
                    printDocument.PrintPage += OnPrintProtocolPage;
                }
                return printDocument;
            }
        }
        /// <summary>
        /// PrintDocument is not serializable, so it is excluded to keep the transmitter
        /// serializable.
        /// </summary>
        [NonSerialized]
        protected PrintDocument printDocument;
        #endregion
        #region 公共方法
        /// <summary>
        /// 打开仪表端口，初始化交互流程。
        /// </summary>
        public virtual void InitReadFromTransmitter()
        { }
        /// <summary>
        /// 读取仪表中的数据。
        /// </summary>
        /// <returns>通信的状态。</returns>
        public virtual CommunicationStatus TryReadFromTransmitter()
        {
            // The base implementation never finishes; callers polling for a result keep waiting
            // until a subclass overrides this.
            return CommunicationStatus.Wait;
        }
        /// <summary>
        /// 初始化更多数据的读取流程。
        /// </summary>
        public virtual CommunicationStatus InitReadMoreFromTransmitter()
        { return CommunicationStatus.Wait; }
        /// <summary>
        /// 读取更多数据，并尝试获取结果。
        /// </summary>
        public virtual CommunicationStatus TryReadMoreFromTransmitter()
        { return CommunicationStatus.Wait; }
        /// <summary>
        /// 打开仪表端口，初始化发送流程。
        /// </summary>
        public virtual CommunicationStatus InitWriteToTransmitter()
        {
            // Write, wait and monitor all return Wait by default, so a subclass only overrides the
            // steps its protocol supports.
            return CommunicationStatus.Wait;
        }
        /// <summary>
        /// 等待发送流程结束，并尝试获取结果。
        /// </summary>
        public virtual CommunicationStatus TryWaitForWriteComplete()
        {
            return CommunicationStatus.Wait;
        }

        /// <summary>
        /// 轮询变送器的状态。
        /// </summary>
        public virtual CommunicationStatus MonitoringTransmitter()
        {
            return CommunicationStatus.Wait;
        }
        /// <summary>
        /// Creates the form that shows this transmitter: the catalogue entry with the
        /// transmitter's name names the form type (ControlType), built with this transmitter.
        /// </summary>
        public virtual FormTransmitter SetupFrom()
        {
            var entry = CommonServiceLocator.ServiceLocator.Current.GetInstance<Services.ITransmitterService>().GetTransmitterByName(Name);
            if (entry == null)
                return null;
            return (FormTransmitter)Activator.CreateInstance(Type.GetType(entry.ControlType), this);
        }
        #endregion
        #region 辅助方法
        /// <summary>
        /// 报表打印。
        /// </summary>
        protected virtual void OnPrintProtocolPage(Object sender, PrintPageEventArgs e) { }
        #endregion

    }

}

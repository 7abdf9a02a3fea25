/*
 * Field-only settings classes with default values. WebClientSettings nests
 * ClientServerSharedSettings, which in turn nests a ClientConnectionSettings and a UISettings, so
 * all of them are read from and written to the JSON settings file together.
 */
using OZWebClient.Comm;

namespace OZWebClient.Impl
{
    public class UISettings
    {
      public bool QuickExposureUSDPositionAlwaysAbsolute = false;
      public bool QuickExposureTakerPositionViewFromBroker = true;
      public bool QuickExposureMakerPositionViewFromBroker = true;
      public bool ShowFractionalPositionsInRiskManagmentExposureViews = true;
      /// <summary>
      /// These periods are doubles in seconds, so fractional values such as 0.5 can be stored.
      /// </summary>
      public double QuoteTileUpdatePeriodSeconds = 2;
      public double TradeTileUpdatePeriodSeconds = 1;
    }

    public class ClientServerSharedSettings
    {
        public ClientConnectionSettings CommClientConnectionSettings = new ClientConnectionSettings();
        public UISettings UISettings = new UISettings();
        public double UISecondsOfInactivityBeforeConsideredIdle = 30;
        public double UIDisconnectTimeoutSeconds = 30;
        public int UIMessageBufferSizeInMessages = 100;
    }
}

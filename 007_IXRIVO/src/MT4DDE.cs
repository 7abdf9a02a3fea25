using System;
using System.Globalization;
using NDde.Client;

namespace IXRIVO
{
    public class MT4DDE
    {
    private const string DDE_PREFIX = "MT4DDE";
    private const string QUOTE = "QUOTE";

    public event EventHandler<QuoteEventArgs> OnQuote;

    private DdeClient Client;

    public MT4DDE(string ddeID)
    {
        // The service name is the fixed prefix followed directly by the given id, with no
        // separator, and the topic is always QUOTE.
        Client = new DdeClient(DDE_PREFIX + ddeID, QUOTE);
        // The handler is attached before any Connect or Subscribe, so no advise callback can
        // arrive unhandled.
        Client.Advise += onAdvise;
    }

    /// <summary>
    /// Activate the communication with the DDE service
    /// </summary>
    public void Connect()
    {
        Client.Connect();
    }

    /// <summary>
    /// Deactivate the communication with the DDE service
    /// </summary>
    public void Disconnect()
    {
        Client.Disconnect();
    }

    /// <summary>
    /// Start DDE advising loop
    /// </summary>
    public void Subscribe(string symbol)
    {
        // Each symbol becomes its own advise item; the call waits up to 3000 ms for the server to
        // accept it.
        Client.StartAdvise(symbol, 1, true, 3000);
    }

    /// <summary>
    /// Stop DDE advising loop
    /// </summary>
    public void Unubscribe(string symbol)
    {
        Client.StopAdvise(symbol, 3000);
    }

    /// <summary>
    /// Handle a DDE callback event
    /// </summary>
    private void onAdvise(object sender, DdeAdviseEventArgs args)
    {
        // Quotes that arrive while nobody is listening are dropped without being parsed.
        if (OnQuote == null) 
            return;

        var priceText = args.Text;
        // The payload must be bid and ask separated by a single space; fewer than two parts throws
        // an exception inside the callback.
        var priceArray = priceText.Split(' ');
        // Parsing uses the invariant culture, so a '.' decimal point is expected whatever the
        // machine's locale is.
        var bid = Double.Parse(priceArray[0], CultureInfo.InvariantCulture);
        var ask = Double.Parse(priceArray[1], CultureInfo.InvariantCulture);
        // The item name, meaning the symbol used in Subscribe, identifies which quote this is.
        var quote = new QuoteEventArgs(args.Item, bid, ask);

        // An exception from a handler is caught and ignored here, as in MT4's polling, so the
        // quotes that follow still arrive.
        try { OnQuote(this, quote); }
        catch (Exception) { }
    }
    }
}

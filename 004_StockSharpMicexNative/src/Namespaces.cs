// The record and type namespaces that the table and transaction files import; their types live in StockSharp.Micex.Native.
namespace StockSharp.Micex.Native.Recs
{
}

namespace StockSharp.Micex.Native.Types
{
}

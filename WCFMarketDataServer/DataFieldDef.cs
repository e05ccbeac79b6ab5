/*
 * Immutable description of one market data field: its id, its name, a mask string and a data type
 * index into DTypeDictionary.
 */
namespace WCFMarketDataServer
{
    class DataFieldDef
    {

        public readonly int m_iFieldId;
        public readonly string m_sFieldName;
        public readonly string m_sMask;
        public readonly int m_iDataType;

        public DataFieldDef(int iDataType, int iFieldId, string sFieldName, string sMask)
        {
            m_iFieldId = iFieldId;
            m_sFieldName = sFieldName;
            m_sMask = sMask;
            m_iDataType = iDataType;
        }


        public override string ToString()
        {
            // Placeholders are not in member order: {3} is the data type.
            return string.Format("DataFieldDef: DataType = {3} - FieldId = {0} - FieldName = {1} - Mask = {2}", m_iFieldId, m_sFieldName, m_sMask, m_iDataType);
        }
    }
}

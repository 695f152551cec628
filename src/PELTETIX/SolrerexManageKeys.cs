/*
 * Holds the start and end key numbers read from the ManageKey section; both are fixed at
 * construction.
 */
namespace ATSII.PELTETIX
{
    public class SolrerexManageKeys
    {
        private readonly int _startKey;
        private readonly int _endKey;


        public SolrerexManageKeys(int startKey, int endKey)
        {
            _startKey = startKey;
            _endKey = endKey;
        }

        public SolrerexManageKeys()
        {
            _startKey = 0;
            _endKey = 0; 
        }

        public int StartKey { get { return _startKey; } }
        
        public int EndKey { get { return _endKey; } }

        /// <summary>
        /// Zero or any negative number means the key is not set, so the parameterless constructor
        /// leaves both keys unset.
        /// </summary>
        public bool HasStartKey()
        {
            return StartKey > 0;
        }

        public bool HasEndKey()
        {
            return EndKey > 0;
        }
    }
}

using Model;

namespace TransStructures
{
    /// <summary>
    /// Запрос на проверку наличия промежуточных ошибок
    /// </summary>
    public class TransactionCheckingMsg : TransEMVMsg
    {
        /// <summary>
        /// Кол-во обработанных транзакций
        /// </summary>
        public long NumberOfRec;
        /// <summary>
        /// Итого сумма дебитовых транзакций
        /// </summary>
        public long TotalDebitTransSum;
        /// <summary>
        /// Итого сумма кредитовых транзакций
        /// </summary>
        public long TotalCreditTransSum;

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="msgCode">Код запроса</param>
        /// <param name="appMsgID">Внутренний ID</param>
        public TransactionCheckingMsg(int msgCode, int appMsgID) : base(msgCode, appMsgID) { }

        /// <summary>
        /// Дополняем базовый метод
        /// </summary>
        /// <returns>Сообщение в виде строки</returns>
        public override string ToString()
        {
            // Fields are 10, 12 and 12 characters wide, so Data is 34 characters; for example, 3
            // records and a debit of 1500 give "0000000003000000001500". PadLeft never shortens a
            // longer value.
            Data = NumberOfRec.ToString().PadLeft(10, '0') + TotalDebitTransSum.ToString().PadLeft(12, '0') + TotalCreditTransSum.ToString().PadLeft(12, '0');
            return base.ToString();
        }

        /// <summary>
        /// Установка суммы трансакций
        /// </summary>
        /// <param name="typeTran">Тип транзакции</param>
        /// <param name="amount">Сумма транзакции</param>
        public void SetTotalTransSum(string typeTran, string amount)
        {
            // A type that fails to parse stays 0 and is therefore added to the debit total.
            int convType = 0;
            long convAmount = 0;
            try
            {
                convType = System.Convert.ToInt32(typeTran);
            }
            catch { }
            try
            {
                convAmount = System.Convert.ToInt64(amount);
            }
            catch { }
            if (convType < 50)
            {
                TotalDebitTransSum += convAmount;
            }
            else if (convType >= 50)
            {
                TotalCreditTransSum += convAmount;
            }
            // The record is counted even when the type or amount failed to parse.
            NumberOfRec++;
        }
    }
}

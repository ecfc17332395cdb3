namespace Mars.inPhoto.Core.Protection
{
	/// <summary>
	/// Negative values are failures and zero is success, so a caller can test the sign.
	/// </summary>
	public enum ExitCode
	{
        /// <summary>
        /// Внутренняя ошибка
        /// </summary>
        UnknownError = -1,
        /// <summary>
        /// Ошибка при запуске дочернего процесса
        /// </summary>
		CouldNotStartService = -2,
        /// <summary>
        /// Превышено время ожидания создания дочернего процесса
        /// </summary>
		TimeoutStartingService = -3,
        /// <summary>
        /// Дочерний процесс завершился без ошибок
        /// </summary>
		None = 0
	}
}

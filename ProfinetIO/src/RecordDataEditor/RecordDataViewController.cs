/*
 * Callback signatures that receive record-data command, read and write results, plus a generic
 * delegate that returns a value of its input type.
 */
namespace PELTELOR.ElreVia.ProfinetIO.RecordDataEditor {
	internal delegate void RecordDataCallback(RecordDataCommandResult cmd);
	internal delegate void RecordDataReadCallback(RecordDataReadResult cmd);
	internal delegate void RecordDataWriteCallback(RecordDataWriteResult cmd);
	internal delegate TInput Increment<TInput>(TInput input);
}

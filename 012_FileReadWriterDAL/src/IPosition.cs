/*
 * Declares an internal contract for a readable and writable integer current_position.
 */
namespace FileReadWriterDAL
{
    internal interface IPosition { int current_position { get; set; } }
}

/*
 * Pairs an integer version and its date with the script text for that version.
 */
using ZalvoVio.persistence;
using System;

namespace ZalvoVio.model
{
    public class ScriptBD
    {
        // ATRIBUTOS
        public int Versao { get; set; }
        public DateTime DataVersao { get; set; }
        public string ScriptTxt { get; set; }
    }
}

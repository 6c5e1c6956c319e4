/*
 * Pairs a macro value string with its readable description.
 */
using System;

namespace PrilaDex.Handel.BusinessLayer.DTO
{
  public class Macro
  {
    public String Value { get; set; }

    public String Description { get; set; }
  }
}

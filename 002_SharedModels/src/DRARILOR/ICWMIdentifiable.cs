/*
 * Contract for types that can report their identifier as a string.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SharedModels.DRARILOR
{
	public interface ICWMIdentifiable
    {
        String getIdentifier();
    }
}
